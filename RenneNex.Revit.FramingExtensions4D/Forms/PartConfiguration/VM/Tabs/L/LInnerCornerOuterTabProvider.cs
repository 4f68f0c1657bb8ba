using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.View.Tabs.S.SerializableSettings;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;
using Ac.Mui;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.UIGroups.SheatingSettings;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// L-connection inner-corner/outer-sheathing tab. It shares its TAG with every other connection
    /// tab.
    /// </summary>
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerOuterTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }

        public bool IsModification { get; set; } = false;

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
            
        }
    }
}
