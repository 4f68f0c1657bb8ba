using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.ObservableCollections;

namespace RenneNex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// View model of the tree configuration window: the tree nodes of one configuration and the
    /// save, save as and rename actions of its buttons.
    /// </summary>
    public abstract class TreeWindowVM : ViewModelBase
    {
        private TreeViewNodeProvider _selectedNode;

        protected TreeWindowVM(object data)
        {
            Data = data;
        }

        public object Data { get; }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();

        public TreeViewNodeProvider SelectedNode
        {
            get => _selectedNode;
            set => SetProperty(ref _selectedNode, value);
        }

        public virtual void SaveConfig()
        {
        }

        public virtual void SaveAsConfig()
        {
        }

        public virtual void RenameConfig()
        {
        }
    }
}
