using System;
using Prism.Events;
using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.ElementExtentions;

namespace RenneNex.CommonControls.UI.TreeConfiguration
{
    public enum FormState
    {
        Normal
    }

    public interface ITreeConfigManager<TVM> where TVM : TreeWindowVM
    {
        TVM GetCurentConfigVM();
    }

    /// <summary>
    /// Joins the tree configuration window to a repository manager: the window lists the
    /// repository's configurations, and the configuration made current there is shown through a
    /// view model built for it.
    /// </summary>
    public class TreeConfigMainWindowWithRepositoryManager<TConfig, TVM> : ITreeConfigManager<TVM>
        where TConfig : class, IRepositoryItem, new()
        where TVM : TreeWindowVM
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly DocumentContainer _docH;
        private readonly Func<IEventAggregator, DocumentContainer, TConfig, TVM> _constructViewModel;
        private TVM _currentViewModel;

        public TreeConfigMainWindowWithRepositoryManager(TreeConfigurationWindow form, DocumentContainer docH,
            RepositoryManager<TConfig> repositoryManager, IEventAggregator eventAggregator,
            Func<IEventAggregator, DocumentContainer, TConfig, TVM> constructViewModel, FormState formState = FormState.Normal)
        {
            _eventAggregator = eventAggregator;
            _docH = docH;
            _constructViewModel = constructViewModel;
            FormState = formState;
            RepositoryManager = repositoryManager;

            repositoryManager.AskName = form.AskName;
            form.BindRepository(repositoryManager.ConfigurationNames, repositoryManager.CurrentConfig?.Name, repositoryManager.Select);
            repositoryManager.CurrentConfigChanged += config =>
            {
                if (_currentViewModel != null && ReferenceEquals(_currentViewModel.Data, config))
                {
                    form.SetCurrentName(config.Name);
                    return;
                }
                _currentViewModel = _constructViewModel(_eventAggregator, _docH, config);
                form.BindCurrentConfig(_currentViewModel);
                form.SetCurrentName(config.Name);
            };
        }

        public FormState FormState { get; }

        public RepositoryManager<TConfig> RepositoryManager { get; }

        public TVM GetCurentConfigVM()
        {
            if (_currentViewModel == null && RepositoryManager.CurrentConfig != null)
                _currentViewModel = _constructViewModel(_eventAggregator, _docH, RepositoryManager.CurrentConfig);
            return _currentViewModel;
        }
    }
}
