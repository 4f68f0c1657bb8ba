using RenneNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using RenneNex.Wpf.Extensions.Base;

namespace RenneNex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// Base of the tabs; the tree window shows each tab with the data template of its type.
    /// </summary>
    public abstract class TreeViewTabProviderBase : ViewModelBase, ITreeViewTabProvider
    {
        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string TabOutterImage { get; set; }
        public string TabOutterToolTipImage { get; set; }
        public object Data { get; set; }
        public bool ShowNotificationCircle { get; set; }
    }
}
