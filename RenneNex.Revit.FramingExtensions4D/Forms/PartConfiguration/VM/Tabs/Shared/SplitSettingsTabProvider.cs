using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.View.Tabs.S.SerializableSettings;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    /// <summary>
    /// Special layout tab. It shares its pictures with the outer sheathing layout tabs, and its
    /// caption falls back to "Special Layout" when no translation is found.
    /// </summary>
    public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
    {
        public SplitSettingsTabProvider() : base()
        {
            TAG = "SplitSettingsTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");

            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
