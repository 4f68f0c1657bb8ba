using RenneNex.Wpf.Extensions.Base;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.View.Tabs.S.SerializableSettings;
using RenneNex.Wpf.Extensions.Utils;
using Ac.Mui;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.UIGroups.SheatingSettings;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// Start/end connection tab for outer sheathing. It shares its TAG with the other end
    /// connection tabs.
    /// </summary>
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {

        public FreeStartEndOuter() : base()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
