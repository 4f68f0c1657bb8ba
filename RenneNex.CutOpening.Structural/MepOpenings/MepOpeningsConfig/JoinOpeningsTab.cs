/*
 * Defines the join-openings tab of the tree-view configuration window. The constructor sets the
 * tag, a caption taken from the localized strings, and pack URIs for its side image and tooltip
 * image. RefreshTabImages has an empty body.
 */
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.CutOpening.Mui;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public class JoinOpeningsTab : TreeViewTabProviderBase
    {
        public JoinOpeningsTab()
        {
            TAG = "JoinOpeningsTab";
            DisplayName = CutOpeningMui.GetString("globalCaptionJoinOpenings", "Join Openings");
            // Both the side image and the tooltip image use the JoinAndOffset pictures, not images
            // named after this tab.
            TabOutterImage = $@"pack://application:,,,/RenneNex.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/Resources/Images/Side/JoinAndOffset.png";
            TabOutterToolTipImage = $@"pack://application:,,,/RenneNex.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/Resources/Images/ToolTips/JoinAndOffsetToolTip.png";
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {
        }
    }
}
