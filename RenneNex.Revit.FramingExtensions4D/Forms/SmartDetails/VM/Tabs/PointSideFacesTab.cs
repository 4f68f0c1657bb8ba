/*
 * Sets up the point side faces tab the same way as the end faces tab, with its own tag and image
 * name.
 */
using System;
using System.Runtime.InteropServices;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Binds the Windows GDI DeleteObject function, which frees a GDI handle and returns false
        /// on failure.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(nint hObject);

        public PointSideFacesTab(WeakAction<RenneNex.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<RenneNex.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // The base image name passes through LocalizedFileNameProvider before it is appended
            // to the fixed Tabs folder of the pack URI.
            TabInnerImage = @"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                        LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
