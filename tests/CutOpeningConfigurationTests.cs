/*
 * Tests the cut-opening configuration model. ConfigurationTreeWindowVM turns a configuration from
 * DefaultInterferenceConfigFactory into thirteen tree nodes with their tabs. Notification-circle
 * flags set on parts of that configuration show up on particular nodes and tabs. A
 * RepositoryManager saves, copies and renames configurations as XML files in a folder of its own.
 * NewFolder gives each test a fresh folder name under TestSetup.AppDataRoot. The fixture runs its
 * tests one at a time, and its last test changes the location that ConfigManagerCutOpening's
 * static methods report, then sets it back at its end.
 */
using System;
using System.IO;
using System.Linq;
using NUnit.Framework;
using Prism.Events;
using RenneNex.CommonControls.Services;
using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.CutOpening.Domain.Enums;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;

namespace RenneNex.Tests
{
    [TestFixture, NonParallelizable]
    public class CutOpeningConfigurationTests
    {
        private string _folder;

        [SetUp]
        public void NewFolder()
        {
            // Only a path is made here: the repository fills it with Default.xml, and the location
            // test creates it with Directory.CreateDirectory before validating.
            _folder = Path.Combine(TestSetup.AppDataRoot, "Repo" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Repositories built here start from an empty configuration name, while the reread in the
        /// save test names "Default" explicitly and passes false instead of true.
        /// </summary>
        private RepositoryManager<ConfigurationVM> Repository(IEventAggregator events) =>
            new RepositoryManagerFactory<ConfigurationVM>().ConstructRepositoryManager(events, _folder, "", new DefaultInterferenceConfigFactory(), true);

        [Test]
        public void TreeHasThirteenNodesWithTheirTabs()
        {
            var vm = new ConfigurationTreeWindowVM(new EventAggregator(), null, new DefaultInterferenceConfigFactory().CreateDefault());

            Assert.That(vm.TreeNodes.Select(n => n.Tag), Is.EqualTo(new[]
            {
                "MainSettings", "InsulationSettings", "RectangularDucts", "RoundDucts", "OvalDucts", "PipesFireProtection",
                "PipesPlumbing", "PipesSanitary", "PipesHydronic", "PipesOther", "CableTrays", "Conduits", "Beams"
            }));
            Assert.That(vm.TreeNodes[0].TabsProvider.Select(t => t.TAG), Is.EqualTo(new[] { "MainSettingsTab" }));
            // The insulation node has two tabs that share one TAG, so the tests tell them apart by
            // position.
            Assert.That(vm.TreeNodes[1].TabsProvider.Select(t => t.TAG), Is.EqualTo(new[] { "InsulationSettingTab", "InsulationSettingTab" }));
            // Each of the eleven element nodes carries the same three tabs, and the node's Tag is
            // the assertion message so that a mismatch names the node.
            foreach (var node in vm.TreeNodes.Skip(2))
                Assert.That(node.TabsProvider.Select(t => t.TAG), Is.EqualTo(new[] { "OffsetsTab", "JoinOpeningsTab", "InterferenceTab" }), node.Tag);
            // Data is reached through TreeViewTabProviderBase, hence the cast; a default
            // configuration must give every tab its data and no circle.
            Assert.That(vm.TreeNodes.SelectMany(n => n.TabsProvider).Any(t => t.ShowNotificationCircle || ((TreeViewTabProviderBase)t).Data == null), Is.False);
        }

        [Test]
        public void NotificationCirclesFollowTheFlaggedParts()
        {
            var config = new DefaultInterferenceConfigFactory().CreateDefault();
            // Flags are set at four depths: a whole kind, an insulation group, the per-category
            // join settings of one pipe insulation, and the interference settings of one beam
            // insulation.
            config.PipesHydronicConfig.ShowNotificationCircle = true;
            config.InsulationSettings.PipesInsulations.ShowNotificationCircle = true;
            config.InsulationSettings.PipesInsulations.Insulations[0].GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic).JoinOpenings.ShowNotificationCircle = true;
            config.InsulationSettings.BeamsInsulations.Insulations[0].OffsetJoinInterferenceSettings.Interference.ShowNotificationCircle = true;
            // The added insulation keeps its default flags, so no duct node may become circled
            // because of it.
            config.InsulationSettings.DuctsInsulations.Insulations.Add(new InsulationVM());

            var vm = new ConfigurationTreeWindowVM(new EventAggregator(), null, config);
            var nodes = vm.TreeNodes.ToDictionary(n => n.Tag);

            Assert.That(vm.TreeNodes.Where(n => n.ShowNotificationCircle).Select(n => n.Tag), Is.EqualTo(new[] { "InsulationSettings", "PipesHydronic" }));
            Assert.That(nodes["InsulationSettings"].TabsProvider.Select(t => t.ShowNotificationCircle), Is.EqualTo(new[] { false, true }));
            // The join flag set on the hydronic settings of a pipe insulation shows on the second
            // tab of PipesHydronic, JoinOpeningsTab, and the next check shows it does not reach
            // PipesPlumbing.
            Assert.That(nodes["PipesHydronic"].TabsProvider.Select(t => t.ShowNotificationCircle), Is.EqualTo(new[] { false, true, false }));
            Assert.That(nodes["PipesPlumbing"].TabsProvider.Any(t => t.ShowNotificationCircle), Is.False);
            // The beam insulation's interference flag lights the third tab, InterferenceTab, even
            // though Beams is absent from the circled nodes checked above.
            Assert.That(nodes["Beams"].TabsProvider.Select(t => t.ShowNotificationCircle), Is.EqualTo(new[] { false, false, true }));
        }

        [Test]
        public void SaveSaveAsAndRenameWriteIntoTheConfigurationsFolder()
        {
            var events = new EventAggregator();
            var repository = Repository(events);
            Assert.That(File.Exists(Path.Combine(_folder, "Default.xml")), "an empty folder gets the default configuration");

            var vm = new ConfigurationTreeWindowVM(events, null, repository.CurrentConfig);
            // Roofs goes into the plumbing interference categories of the first pipe insulation.
            // The second manager below reads Default.xml back from the folder with its own event
            // aggregator, so the check sees what SaveConfig wrote.
            vm.Configuration.InsulationSettings.PipesInsulations.Insulations[0].GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing).Interference.Categories.Add("Roofs");
            vm.SaveConfig();
            var read = new RepositoryManager<ConfigurationVM>(new EventAggregator(), _folder, "Default", new DefaultInterferenceConfigFactory(), false).CurrentConfig;
            Assert.That(read.InsulationSettings.PipesInsulations.Insulations[0].GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing).Interference.Categories, Does.Contain("Roofs"));

            // AskName receives the current name and returns the new one: here "Default" becomes
            // "Default copy", which Save As adds and makes current.
            repository.AskName = current => current + " copy";
            vm.SaveAsConfig();
            Assert.That(repository.ConfigurationNames, Is.EquivalentTo(new[] { "Default", "Default copy" }));
            Assert.That(repository.CurrentConfig.Name, Is.EqualTo("Default copy"));

            repository.AskName = current => "Renamed";
            vm.RenameConfig();
            // Rename acts on the current configuration, Default copy, so its file gives way to
            // Renamed.xml while Default.xml stays.
            Assert.That(Directory.GetFiles(_folder).Select(Path.GetFileName), Is.EquivalentTo(new[] { "Default.xml", "Renamed.xml" }));

            repository.AskName = current => null;
            vm.SaveAsConfig();
            Assert.That(repository.ConfigurationNames.Count, Is.EqualTo(2), "a cancelled name writes nothing");
        }

        [Test]
        public void ConfigurationChangesRefreshTheTabs()
        {
            var config = new DefaultInterferenceConfigFactory().CreateDefault();
            int changes = 0;
            // Counts the PropertyChanged events raised by the top-level configuration.
            config.PropertyChanged += (s, e) => changes++;

            config.InsulationSettings.DuctsInsulations.ShowNotificationCircle = true;
            config.BeamsConfig = new KindConfigVM();
            config.BeamsConfig.ShowNotificationCircle = true;

            // There are three events: the nested insulation flag bubbles up once, replacing
            // BeamsConfig raises one, and the flag on the newly assigned BeamsConfig raises one,
            // so the configuration listens to the child it was just given.
            Assert.That(changes, Is.EqualTo(3));
        }

        [Test]
        public void ConfigurationsFolderFollowsTheChosenLocation()
        {
            string personal = ConfigManagerCutOpening.GetConfigurationsFolderPath();
            var controller = ConfigurePathsController.Create().SetInitialPersonalPath(personal);
            // An empty location falls back to the personal folder, whose path ends in
            // Configurations.
            controller.SetActiveLocation("");
            Assert.That(ConfigManagerCutOpening.GetCOConfigurationsFolderPath(), Is.EqualTo(personal));
            Assert.That(personal, Does.EndWith("Configurations"));

            controller.SetActiveLocation(_folder);
            Assert.That(ConfigManagerCutOpening.GetCOConfigurationsFolderPath(), Is.EqualTo(_folder));

            // The chosen folder is created first, so validation checks a folder that exists.
            Directory.CreateDirectory(_folder);
            Assert.That(ConfigManagerCutOpening.ValidateActiveLocation(), Is.True);
            // Setting the empty location again restores the personal folder for tests run later in
            // the session.
            controller.SetActiveLocation("");
        }
    }
}
