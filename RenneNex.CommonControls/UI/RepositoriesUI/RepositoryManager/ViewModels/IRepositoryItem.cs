namespace RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels
{
    /// <summary>
    /// A configuration kept in a repository: its name is its file name.
    /// </summary>
    public interface IRepositoryItem
    {
        string Name { get; set; }
    }

    /// <summary>
    /// Makes the configuration that an empty repository starts with.
    /// </summary>
    public interface IDefaultConfigurationFactory<T>
    {
        T CreateDefault();
    }
}
