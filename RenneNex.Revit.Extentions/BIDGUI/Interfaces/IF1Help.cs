using System.Windows.Forms;

namespace RenneNex.Revit.Extentions.BIDGUI.Interfaces
{
    /// <summary>
    /// A form that opens its help page on F1.
    /// </summary>
    public interface IF1Help
    {
        void OpenHelp(object sender, HelpEventArgs hlpevent);
    }
}
