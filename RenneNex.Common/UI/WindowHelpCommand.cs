using System.Windows;
using System.Windows.Input;
using RenneNex.Utilities.WebUtils;

namespace RenneNex.Common.UI
{
    public static class WindowHelpCommand
    {
        /// <summary>
        /// F1 in the window opens the help page.
        /// </summary>
        public static void SetWindowHelpCommand(Window window, string helpUrl)
        {
            window.CommandBindings.Add(new CommandBinding(ApplicationCommands.Help,
                (sender, e) => HttpLinkLauncher.OpenLink(helpUrl),
                (sender, e) => e.CanExecute = !string.IsNullOrEmpty(helpUrl)));
        }
    }
}
