using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.Wpf.Extensions.Base;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// Plain tab with no pictures and no add or remove actions. It only carries a caption and a
    /// TAG.
    /// </summary>
    public class TreeWindowTab : TreeViewTabProviderBase
    {

        public TreeWindowTab(string displayName, string tag) : base()
        {
            TAG = tag;
            DisplayName = displayName;
        }        
    }
}
