using System.Windows.Forms;

namespace RenneNex.Revit.Extentions.BIDGUI.Interfaces
{
    /// <summary>
    /// Told when a node of an element tree is selected.
    /// </summary>
    public interface ITreeViewController
    {
        void NodeSelected(TreeNode node);
    }
}
