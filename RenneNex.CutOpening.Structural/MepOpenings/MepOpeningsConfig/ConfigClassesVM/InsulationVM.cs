using System.Collections.Generic;
using System.Linq;
using RenneNex.CutOpening.Domain.Enums;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM
{
    /// <summary>
    /// The settings of one duct or pipe kind.
    /// </summary>
    public class CategorySettingsVM
    {
        public ElementCategory Category { get; set; }
        public OffsetJoinInterferenceSettingsVM Settings { get; set; } = new OffsetJoinInterferenceSettingsVM();
    }

    /// <summary>
    /// Settings for the elements that carry one insulation: per kind for ducts and pipes, one set
    /// for cable trays, conduits and beams.
    /// </summary>
    public class InsulationVM : ConfigVMBase
    {
        private string _name;

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public List<CategorySettingsVM> CategorySettings { get; set; } = new List<CategorySettingsVM>();

        public OffsetJoinInterferenceSettingsVM OffsetJoinInterferenceSettings { get; set; }

        /// <summary>
        /// The settings of the kind, or null where this insulation has none for it.
        /// </summary>
        public OffsetJoinInterferenceSettingsVM GetOffsetJoinInterferenceSettingsVM(ElementCategory category)
        {
            return CategorySettings.FirstOrDefault(x => x.Category == category)?.Settings;
        }
    }

    public class InsulationsVM : ConfigVMBase
    {
        public List<InsulationVM> Insulations { get; set; } = new List<InsulationVM>();
    }

    public class InsulationSettingsVM : ConfigVMBase
    {
        private InsulationsVM _ductsInsulations = new InsulationsVM();
        private InsulationsVM _pipesInsulations = new InsulationsVM();
        private InsulationsVM _cableTraysInsulations = new InsulationsVM();
        private InsulationsVM _conduitsInsulations = new InsulationsVM();
        private InsulationsVM _beamsInsulations = new InsulationsVM();

        public InsulationSettingsVM()
        {
            WatchParts(_ductsInsulations, _pipesInsulations, _cableTraysInsulations, _conduitsInsulations, _beamsInsulations);
        }

        public InsulationsVM DuctsInsulations { get => _ductsInsulations; set => SetPart(ref _ductsInsulations, value); }
        public InsulationsVM PipesInsulations { get => _pipesInsulations; set => SetPart(ref _pipesInsulations, value); }
        public InsulationsVM CableTraysInsulations { get => _cableTraysInsulations; set => SetPart(ref _cableTraysInsulations, value); }
        public InsulationsVM ConduitsInsulations { get => _conduitsInsulations; set => SetPart(ref _conduitsInsulations, value); }
        public InsulationsVM BeamsInsulations { get => _beamsInsulations; set => SetPart(ref _beamsInsulations, value); }
    }
}
