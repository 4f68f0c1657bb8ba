using System;
using System.Windows;

namespace RenneNex.Common.UI
{
    public static class WindowStateSettingsHelper
    {
        /// <summary>
        /// Centres the window on the mouse cursor, kept inside the work area.
        /// </summary>
        public static void SetFormLocationByMouse(Window window)
        {
            var mouse = System.Windows.Forms.Control.MousePosition;
            var area = SystemParameters.WorkArea;
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = Math.Max(area.Left, Math.Min(mouse.X - window.ActualWidth / 2, area.Right - window.ActualWidth));
            window.Top = Math.Max(area.Top, Math.Min(mouse.Y - window.ActualHeight / 2, area.Bottom - window.ActualHeight));
        }
    }
}
