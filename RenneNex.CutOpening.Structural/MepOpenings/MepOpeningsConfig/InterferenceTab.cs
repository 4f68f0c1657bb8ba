/*
 * Defines the tab for interference-check settings in the tree-view configuration window. The
 * constructor fills the base class's tag, a localized caption, and pack URIs for the side image
 * and tooltip image. RefreshTabImages accepts the settings but leaves them untouched.
 */
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.CutOpening.Mui;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;


namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public class InterferenceTab : TreeViewTabProviderBase
    {
        public InterferenceTab()
        {
            TAG = "InterferenceTab";
            // The resource key is passed along with an English caption text.
            DisplayName = CutOpeningMui.GetString("globalCaptionInterferenceCheck", "Interference Check");
            // Both URIs point into the RenneNex.CutOpening.Structural assembly, so each image must
            // be built there as a resource at exactly this path.
            TabOutterImage = $@"pack://application:,,,/RenneNex.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/Resources/Images/Side/InterferenceCheck.png";
            TabOutterToolTipImage = $@"pack://application:,,,/RenneNex.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/Resources/Images/ToolTips/InterferenceCheckToolTip.png";
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {
        }
    }
}
