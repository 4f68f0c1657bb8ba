/*
 * Defines the main-settings tab of the tree-view configuration window. The constructor sets the
 * tag, a localized caption and a side image, and RefreshTabImages leaves everything as it is.
 */
using System.Windows.Controls;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.CutOpening.Mui;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public class MainSettingsTab : TreeViewTabProviderBase
    {
        public MainSettingsTab()
        {
            TAG = "MainSettingsTab";
            DisplayName = CutOpeningMui.GetString("globalCaptionMainSettings", "Main Settings");
            // Only the side image is assigned; TabOutterToolTipImage keeps the value the base
            // class gives it.
            TabOutterImage = $@"pack://application:,,,/RenneNex.CutOpening.Structural;component\MepOpenings\MepOpeningsConfig\Resources\Images\Side\CutOpening284x160.png";
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {
        }
    }
}
