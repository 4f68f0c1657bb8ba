using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.View.Tabs.S.SerializableSettings;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;
using Ac.Mui;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.UIGroups.SheatingSettings;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    /// <summary>
    /// V-connection inner-corner/inner-sheathing tab. It shares its TAG with the other connection
    /// tabs and reuses the L picture stem, but reads from the V folder.
    /// </summary>
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public bool IsModification { get; set; } = false;

        public VInnerCornerInnerTab() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }
    }
}
