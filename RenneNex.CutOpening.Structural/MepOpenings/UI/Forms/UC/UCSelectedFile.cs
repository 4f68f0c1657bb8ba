using System;
using System.Windows.Forms;
using RenneNex.CutOpening.Mui;

namespace RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.UC
{
    /// <summary>
    /// The browse row: the path of the report shown and a button that asks for another one.
    /// </summary>
    public class UCSelectedFile : UserControl
    {
        public TextBox textBoxFilePath;
        private Button _buttonBrowse;

        /// <summary>
        /// Raised by the browse button; the handler chooses and reads the new file.
        /// </summary>
        public event EventHandler SelectNewFileExternalEvent;

        public UCSelectedFile()
        {
            var label = new Label { Text = CutOpeningMui.GetString("labelInterferenceReport", "Interference report:"), AutoSize = true, Anchor = AnchorStyles.Left };
            textBoxFilePath = new TextBox { ReadOnly = true, Width = 320, Anchor = AnchorStyles.Left | AnchorStyles.Right };
            _buttonBrowse = new Button { Text = CutOpeningMui.GetString("buttonBrowse", "Browse..."), AutoSize = true };
            _buttonBrowse.Click += (sender, e) => SelectNewFileExternalEvent?.Invoke(this, e);
            var row = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = false };
            row.Controls.Add(label);
            row.Controls.Add(textBoxFilePath);
            row.Controls.Add(_buttonBrowse);
            Controls.Add(row);
            AutoSize = true;
        }

        public void SetInitialPath(string path)
        {
            textBoxFilePath.Text = path;
        }
    }
}
