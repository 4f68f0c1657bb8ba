/*
 * Configures the point-based tab: the base class receives the add/remove callbacks, and the
 * constructor then sets the tag and the localized image path.
 */
using System;
using System.Runtime.InteropServices;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointBasedTabProvider : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(nint hObject);

        public PointBasedTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag is "PointBased", without the Tab suffix that the line-based tabs use.
            TAG = "PointBased";
            // Uses the same pack URI folder as the line-based tabs; only the image name changes,
            // here to the point top/bottom faces image.
            TabInnerImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointTopBottomFacesTree_Tab1_2D_X.png");
        }
    }
}
