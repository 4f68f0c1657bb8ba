/*
 * Defines one tab of the tree-view configuration window. The constructor copies the caller's
 * caption and both image paths into the base class, and RefreshTabImages changes nothing.
 */
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public class InsulationSettingTab : TreeViewTabProviderBase
    {
        public InsulationSettingTab(string tabOutterImage, string displayName, string tabOuterToolTipImage)
        {
            // TAG is the only fixed value here; the other three come straight from the constructor
            // arguments.
            TAG = "InsulationSettingTab";
            DisplayName = displayName;
            TabOutterImage = tabOutterImage;
            TabOutterToolTipImage = tabOuterToolTipImage;
        }

        public void RefreshTabImages(ConfigurationVM settings)
        {
        }
    }
}
