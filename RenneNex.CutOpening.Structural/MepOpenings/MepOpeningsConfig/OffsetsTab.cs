/*
 * Defines the offsets tab of the tree-view configuration window. The tab's caption and both images
 * come from the constructor's arguments, and only its TAG is fixed here.
 */
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public class OffsetsTab : TreeViewTabProviderBase
    {
        public OffsetsTab(string tabOutterImage, string displayName, string tabOuterToolTipImage)
        {
            TAG = "OffsetsTab";
            DisplayName = displayName;
            TabOutterImage = tabOutterImage;
            TabOutterToolTipImage = tabOuterToolTipImage;
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {
        }
    }
}
