/*
 * Sets up the tab for the vertical side faces of line-based details, forwarding its callbacks to
 * the base constructor and assigning a tag and an image.
 */
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineVerticalSideFacesTab : MouseMoveChangeImageTabBase
    {
        public LineVerticalSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineVerticalSideFacesTab";
            // Unlike the sibling tabs, this file name has no Tree segment, so the resource has to
            // carry exactly this base name before localization.
            TabInnerImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedVerticalSideFaces_Tab1_2D_X.png");
        }
    }
}
