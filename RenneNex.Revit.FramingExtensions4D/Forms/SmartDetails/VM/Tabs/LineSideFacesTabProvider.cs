/*
 * Sets up the side-faces tab for line-based details: the constructor hands the four callbacks to
 * MouseMoveChangeImageTabBase, then assigns the tag string and the tab image.
 */
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineSideFacesTabProvider : MouseMoveChangeImageTabBase
    {
        public LineSideFacesTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineSideFacesTab";
            // The localized file name must match a resource in the folder this pack URI points to
            // inside the RenneNex.Revit.FramingExtensions4D assembly.
            TabInnerImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }
    }
}
