/*
 * Shows a legend as a wrapping row of coloured, bordered labels, one label per caption and colour.
 * It is filled by calling InitializeDefaultColors and InitializeAdditionalColors.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RenneNex.Revit.Extentions.Common
{
    /// <summary>
    /// A row of coloured labels that explains the colours of an element table.
    /// </summary>
    public class ColorsLegendBase : UserControl
    {
        public const string ElementNotFound = "Not in project";

        /// <summary>
        /// Colours every element table uses.
        /// </summary>
        public static readonly Dictionary<string, Color> DefaultColors = new Dictionary<string, Color>
        {
            { ElementNotFound, Color.LightCoral }
        };

        public FlowLayoutPanel flowLayoutPanelColorValues;

        public ColorsLegendBase()
        {
            // AutoSize on both the panel and the control lets the legend grow to fit its labels.
            flowLayoutPanelColorValues = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = true };
            Controls.Add(flowLayoutPanelColorValues);
            AutoSize = true;
        }

        public void InitializeDefaultColors()
        {
            InitializeAdditionalColors(DefaultColors);
        }

        /// <summary>
        /// Appends one label per entry, in the dictionary's order, after any labels already there.
        /// Nothing is cleared, so calling it twice with the same colours shows each caption twice.
        /// </summary>
        public void InitializeAdditionalColors(Dictionary<string, Color> colors)
        {
            foreach (var color in colors)
                flowLayoutPanelColorValues.Controls.Add(new Label
                {
                    Text = color.Key,
                    BackColor = color.Value,
                    AutoSize = true,
                    Padding = new Padding(4),
                    Margin = new Padding(3),
                    BorderStyle = BorderStyle.FixedSingle
                });
        }
    }
}
