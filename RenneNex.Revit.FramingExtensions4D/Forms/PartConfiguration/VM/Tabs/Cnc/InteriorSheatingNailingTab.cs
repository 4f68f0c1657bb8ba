using RenneNex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Interior sheathing nailing tab. The caption and group box name are looked up by the given
    /// codes, and the given defaults are used when no translation exists.
    /// </summary>
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public InteriorSheatingNailingTab(string displayNameMlCode, 
            string displayNameDefault, 
            string groupBoxNameMlCode,
            string groupBoxNameDefault) : base()
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Uses the same CNC nailing pictures as the exterior and general nailing tabs.
            SetDefaultImages();
        }


        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }

    /// <summary>
    /// Exterior sheathing nailing tab. It is built the same way as the interior tab but has its own
    /// TAG.
    /// </summary>
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(string displayNameMlCode,
            string displayNameDefault,
            string groupBoxNameMlCode,
            string groupBoxNameDefault) : base()
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }

    }
}
