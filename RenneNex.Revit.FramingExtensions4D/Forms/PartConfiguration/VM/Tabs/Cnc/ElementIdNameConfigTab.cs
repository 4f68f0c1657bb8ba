using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Element identification tab. Its TAG, caption and pictures are the same as those of
    /// ElementNamingConfigTab.
    /// </summary>
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab() : base()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            
            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }
        
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {


        }


    }

    /// <summary>
    /// Element naming tab. It has the same TAG as ElementIdNameConfigTab, so a TAG lookup cannot
    /// tell the two apart.
    /// </summary>
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab() : base()
        {

            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            
            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }
        
        public void RefreshTabImages(Classes.CNC.ExportConfig.AdvancedConfigVM settings)
        {


        }
    }
}
