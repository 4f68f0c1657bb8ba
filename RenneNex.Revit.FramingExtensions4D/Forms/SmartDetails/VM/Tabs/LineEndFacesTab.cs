/*
 * Configures a tab that shows the line-based end faces image, passing its add, remove and
 * can-add/can-remove callbacks unchanged to the base class.
 */
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
    {
        public LineEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineEndFacesTab";
            // Only the file name goes through localization, and the result is appended to a fixed
            // WPF pack URI that points into this assembly's tab images folder.
            TabInnerImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }
    }
}
