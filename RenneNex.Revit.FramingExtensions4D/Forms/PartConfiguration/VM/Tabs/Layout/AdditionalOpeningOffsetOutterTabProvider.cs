using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.View.Tabs.S.SerializableSettings;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    /// <summary>
    /// Outer sheathing tab for the opening offset. It shares its TAG with the inner tab and uses
    /// the layout "Tab2" pictures.
    /// </summary>
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider() : base()
        {
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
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
