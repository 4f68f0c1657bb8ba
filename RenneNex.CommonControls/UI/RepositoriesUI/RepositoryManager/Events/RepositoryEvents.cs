using Prism.Events;

namespace RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events
{
    /// <summary>Asks the repository manager to save the configuration under its name.</summary>
    public class RepositorySaveEvent<T> : PubSubEvent<T>
    {
    }

    /// <summary>Asks the repository manager to save the configuration under a new name.</summary>
    public class RepositorySaveAsEvent<T> : PubSubEvent<T>
    {
    }

    /// <summary>Asks the repository manager to rename the configuration.</summary>
    public class RepositoryRenameEvent<T> : PubSubEvent<T>
    {
    }
}
