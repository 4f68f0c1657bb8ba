using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.View.Tabs.S.SerializableSettings;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;
using System.Xml.Serialization;
using Ac.Mui;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.UIGroups.SheatingSettings;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// T-connection tab. Its TAG is the same one the L and V corner tabs use, so code that looks
    /// tabs up by TAG cannot tell them apart.
    /// </summary>
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        
        public bool IsModification { get; set; } = false;

        public ConnectionTabProvider() : base()
        {

            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            BaseImageName = "TConnectionTree_Tab1";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
            
        }
        
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
            
        }
    }
}
