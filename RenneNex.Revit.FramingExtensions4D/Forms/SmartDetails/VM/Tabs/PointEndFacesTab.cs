/*
 * Sets up the point end faces tab: the constructor hands the weak add and remove delegates, with
 * their can-run checks, to the base tab, then assigns its tag and image URI.
 */
using System;
using System.Runtime.InteropServices;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Binds the Windows GDI DeleteObject function, which frees a GDI handle and returns false
        /// on failure.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(nint hObject);

        public PointEndFacesTab(WeakAction<RenneNex.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<RenneNex.CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // Only the file name is localized; the pack URI folder is fixed, so each localized
            // image must live in that Tabs folder.
            TabInnerImage = @"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" +
                        LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
