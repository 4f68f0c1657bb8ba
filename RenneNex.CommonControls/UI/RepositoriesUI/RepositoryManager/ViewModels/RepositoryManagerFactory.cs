using Prism.Events;

namespace RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels
{
    public class RepositoryManagerFactory<T> where T : class, IRepositoryItem, new()
    {
        /// <param name="activeConfigurationName">The configuration to start with; blank takes the first one.</param>
        /// <param name="createDefaultIfEmpty">An empty folder gets the default configuration, saved.</param>
        public RepositoryManager<T> ConstructRepositoryManager(IEventAggregator eventAggregator, string repositoryPath,
            string activeConfigurationName, IDefaultConfigurationFactory<T> defaultFactory, bool createDefaultIfEmpty)
        {
            return new RepositoryManager<T>(eventAggregator, repositoryPath, activeConfigurationName, defaultFactory, createDefaultIfEmpty);
        }
    }
}
