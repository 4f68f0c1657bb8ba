using RenneNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.ObservableCollections;

namespace RenneNex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of the configuration tree with the tabs shown when it is selected.
    /// </summary>
    public class TreeViewNodeProvider : ViewModelBase
    {
        public TreeViewNodeProvider(string header, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            Header = header;
            TabsProvider = tabsProvider;
            Tag = tag;
        }

        public string Header { get; }
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
        public string Tag { get; }
        public string ImageResourceName { get; set; }
        public object Data { get; set; }
        public bool ShowNotificationCircle { get; set; }
    }
}
