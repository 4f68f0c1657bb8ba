using System.Linq;
using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using RenneNex.CutOpening.Domain.Enums;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM
{
    /// <summary>
    /// The configuration an empty configurations folder starts with: one uninsulated entry for
    /// each element group, with settings for every duct and pipe kind.
    /// </summary>
    public class DefaultInterferenceConfigFactory : IDefaultConfigurationFactory<ConfigurationVM>
    {
        public const string DefaultName = "Default";

        public ConfigurationVM CreateDefault()
        {
            var config = new ConfigurationVM { Name = DefaultName };
            var insulations = config.InsulationSettings;
            insulations.DuctsInsulations.Insulations.Add(Insulation(ElementCategory.RectangularDuctPlacementCurve,
                ElementCategory.RoundDuctPlacementCurve, ElementCategory.FlexDuctPlacementCurve));
            insulations.PipesInsulations.Insulations.Add(Insulation(ElementCategory.PipeCurvesFireProtection, ElementCategory.PipeCurvesHydronic,
                ElementCategory.PipeCurvesPlumbing, ElementCategory.PipeCurvesSanitary, ElementCategory.GenericPipesModel));
            foreach (var group in new[] { insulations.CableTraysInsulations, insulations.ConduitsInsulations, insulations.BeamsInsulations })
                group.Insulations.Add(new InsulationVM { Name = NoInsulation, OffsetJoinInterferenceSettings = new OffsetJoinInterferenceSettingsVM() });
            return config;
        }

        private const string NoInsulation = "No Insulation";

        private static InsulationVM Insulation(params ElementCategory[] categories)
        {
            return new InsulationVM
            {
                Name = NoInsulation,
                CategorySettings = categories.Select(c => new CategorySettingsVM { Category = c }).ToList()
            };
        }
    }
}
