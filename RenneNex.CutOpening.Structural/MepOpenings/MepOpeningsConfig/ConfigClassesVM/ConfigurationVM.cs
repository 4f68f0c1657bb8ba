using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM
{
    public class MainSettingsVM : ConfigVMBase
    {
    }

    /// <summary>
    /// The configuration of one kind of element (rectangular ducts, hydronic pipes, beams ...).
    /// </summary>
    public class KindConfigVM : ConfigVMBase
    {
    }

    /// <summary>
    /// A Cut Opening configuration, kept as an XML file named after it in the configurations
    /// folder. A change in any part is raised as its PropertyChanged.
    /// </summary>
    public class ConfigurationVM : ConfigVMBase, IRepositoryItem
    {
        private MainSettingsVM _mainSettings = new MainSettingsVM();
        private InsulationSettingsVM _insulationSettings = new InsulationSettingsVM();
        private KindConfigVM _rectangularDuctsConfig = new KindConfigVM();
        private KindConfigVM _roundDuctsConfig = new KindConfigVM();
        private KindConfigVM _ovalDuctsConfig = new KindConfigVM();
        private KindConfigVM _pipesFireProtectionConfig = new KindConfigVM();
        private KindConfigVM _pipesHydronicConfig = new KindConfigVM();
        private KindConfigVM _pipesOtherConfig = new KindConfigVM();
        private KindConfigVM _pipesPlumbingConfig = new KindConfigVM();
        private KindConfigVM _pipesSanitaryConfig = new KindConfigVM();
        private KindConfigVM _cableTraysConfig = new KindConfigVM();
        private KindConfigVM _conduitsConfig = new KindConfigVM();
        private KindConfigVM _beamsConfig = new KindConfigVM();

        public ConfigurationVM()
        {
            WatchParts(_mainSettings, _insulationSettings, _rectangularDuctsConfig, _roundDuctsConfig, _ovalDuctsConfig,
                         _pipesFireProtectionConfig, _pipesHydronicConfig, _pipesOtherConfig, _pipesPlumbingConfig, _pipesSanitaryConfig,
                         _cableTraysConfig, _conduitsConfig, _beamsConfig);
        }

        public string Name { get; set; }

        public MainSettingsVM MainSettings { get => _mainSettings; set => SetPart(ref _mainSettings, value); }
        public InsulationSettingsVM InsulationSettings { get => _insulationSettings; set => SetPart(ref _insulationSettings, value); }
        public KindConfigVM RectangularDuctsConfig { get => _rectangularDuctsConfig; set => SetPart(ref _rectangularDuctsConfig, value); }
        public KindConfigVM RoundDuctsConfig { get => _roundDuctsConfig; set => SetPart(ref _roundDuctsConfig, value); }
        public KindConfigVM OvalDuctsConfig { get => _ovalDuctsConfig; set => SetPart(ref _ovalDuctsConfig, value); }
        public KindConfigVM PipesFireProtectionConfig { get => _pipesFireProtectionConfig; set => SetPart(ref _pipesFireProtectionConfig, value); }
        public KindConfigVM PipesHydronicConfig { get => _pipesHydronicConfig; set => SetPart(ref _pipesHydronicConfig, value); }
        public KindConfigVM PipesOtherConfig { get => _pipesOtherConfig; set => SetPart(ref _pipesOtherConfig, value); }
        public KindConfigVM PipesPlumbingConfig { get => _pipesPlumbingConfig; set => SetPart(ref _pipesPlumbingConfig, value); }
        public KindConfigVM PipesSanitaryConfig { get => _pipesSanitaryConfig; set => SetPart(ref _pipesSanitaryConfig, value); }
        public KindConfigVM CableTraysConfig { get => _cableTraysConfig; set => SetPart(ref _cableTraysConfig, value); }
        public KindConfigVM ConduitsConfig { get => _conduitsConfig; set => SetPart(ref _conduitsConfig, value); }
        public KindConfigVM BeamsConfig { get => _beamsConfig; set => SetPart(ref _beamsConfig, value); }
    }
}
