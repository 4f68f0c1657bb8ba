using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.View.Tabs.S.SerializableSettings;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;
using Ac.Mui;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.UIGroups.SheatingSettings;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    /// <summary>
    /// L-connection inner-corner/inner-sheathing tab. It has the same stem as the V version but
    /// reads from the L folder.
    /// </summary>
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }

        public bool IsModification { get; set; } = false;

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
