/*
 * Keeps at most one progress window, held in static fields. Show builds the window and replaces
 * any window already open. SetStatus, InitCounter and IncrementProgressCounter update it, and
 * return without effect once it is hidden or closed. Hide disposes it. Each step calls
 * Application.DoEvents so the window repaints while the caller's work holds the thread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RenneNex.ProgressBar
{
    /// <summary>
    /// One progress window for the session: a status line and a counter bar.
    /// </summary>
    public static class ProgressUtilities
    {
        private static Form _form;
        private static Label _status;
        private static System.Windows.Forms.ProgressBar _bar;
        private static Button _cancel;

        public static bool IsShown => _form != null && !_form.IsDisposed && _form.Visible;

        public static void Show(string title, bool showCounter)
        {
            // Closes any earlier window first, so a second Show call replaces the first window.
            Hide();
            _status = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            _bar = new System.Windows.Forms.ProgressBar { Dock = DockStyle.Top, Height = 20, Visible = showCounter };
            // Cancel only hides the window. After that IsShown is false, and every update method
            // returns without effect.
            _cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, Visible = !Progress.CancelButtonHidden };
            _cancel.Click += (sender, e) => Hide();
            _form = new Form
            {
                Text = title,
                Width = 420,
                Height = 130,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                Padding = new Padding(8)
            };
            _form.Controls.Add(_cancel);
            _form.Controls.Add(_bar);
            _form.Controls.Add(_status);
            _form.Show();
            Application.DoEvents();
        }

        public static void SetStatus(string status)
        {
            if (!IsShown) return;
            _status.Text = status;
            Application.DoEvents();
        }

        /// <summary>
        /// Starts the counter at zero of total; the bar shows it when showCounter is set.
        /// </summary>
        public static void InitCounter(int total, bool showCounter)
        {
            if (!IsShown) return;
            _bar.Maximum = total;
            _bar.Value = 0;
            if (showCounter) _bar.Visible = true;
            Application.DoEvents();
        }

        public static void IncrementProgressCounter()
        {
            if (!IsShown) return;
            // Caps the value at Maximum. With a total of 3, a fourth call leaves the bar at 3,
            // where setting Value past Maximum would make ProgressBar throw.
            if (_bar.Value < _bar.Maximum) _bar.Value++;
            Application.DoEvents();
        }

        public static void Hide()
        {
            // Returns at once when no window exists. Setting _form to null afterwards makes
            // IsShown false.
            if (_form == null) return;
            _form.Close();
            _form.Dispose();
            _form = null;
        }
    }
}
