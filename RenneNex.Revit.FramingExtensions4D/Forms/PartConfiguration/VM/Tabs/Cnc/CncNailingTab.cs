using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// CNC nailing tab. The same translated caption is used for the tab and for its group box.
    /// </summary>
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab() : base()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");

            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }
        

    }
}
