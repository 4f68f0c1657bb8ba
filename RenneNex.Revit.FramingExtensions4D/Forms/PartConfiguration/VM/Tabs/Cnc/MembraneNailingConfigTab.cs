using RenneNex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.Utils;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Membrane nailing tab. Its caption falls back to "Membrane Nailing" when no translation is
    /// found.
    /// </summary>
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab() : base()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");

            BaseImagePath = $"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            // Called last so the default pictures use the path and name set above.
            SetDefaultImages();
        }
        
        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
