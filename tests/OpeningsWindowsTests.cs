/*
 * Drives the opening tree, the interference category picker and the structural openings settings
 * dialog through their view models, the way a user would through commands and property setters. It
 * then checks what each one leaves behind: the tree and the Revit selection, the edited
 * configuration, the Close event results and the saved settings file. Files are written under the
 * application data folder that TestSetup points at a temporary directory, so nothing here touches
 * a real profile.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using NUnit.Framework;
using Prism.Events;
using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using RenneNex.CutOpening.Domain.Enums;
using RenneNex.CutOpening.Structural.Forms.StructuralOpening;
using RenneNex.CutOpening.Structural.Forms.StructuralOpening.ViewModels;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;
using RenneNex.CutOpening.UI.ViewModels;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.Tests
{
    [TestFixture, NonParallelizable]
    public class OpeningsWindowsTests
    {
        [Test]
        public void ManageOpeningsLoadsTheOpeningsByHost()
        {
            var document = new Document();
            var wall = document.Add(new Element { Category = new Category("Walls"), Name = "Generic - 200mm" });
            var floor = document.Add(new Element { Category = new Category("Floors"), Name = "Generic 150mm" });
            // A duct element is neither a host nor an opening, so it must not appear in the tree
            // or in the status count.
            document.Add(new Element { Category = new Category("Ducts") });
            var opening1 = document.Add(new Opening { Name = "Opening", Host = wall });
            document.Add(new Opening { Name = "Opening", Host = wall });
            document.Add(new Opening { Name = "Opening", Host = floor });
            // An opening with no Host is expected under a separate Without host node rather than
            // under any category.
            var loose = document.Add(new Opening { Name = "Opening" });
            var uiDocument = new UIDocument(document);
            int updates = 0;
            // The callback counts refresh notifications, and one LoadData call should raise
            // exactly one.
            var viewModel = new ManageOpeningsViewModel(uiDocument, () => updates++);

            viewModel.LoadData().Wait();

            // Categories are expected in alphabetical order with Without host last, so Walls sits
            // at index 1 even though walls were added first.
            Assert.That(viewModel.Nodes.Select(n => n.Header), Is.EqualTo(new[] { "Floors", "Walls", "Without host" }));
            var wallNode = viewModel.Nodes[1].Children.Single();
            Assert.That(wallNode.ElementId, Is.EqualTo(wall.Id.IntegerValue));
            Assert.That(wallNode.Children.Select(c => c.Brush), Is.EqualTo(new[] { ManageOpeningsViewModel.HostedBrush, ManageOpeningsViewModel.HostedBrush }));
            Assert.That(viewModel.Nodes[2].Children.Single().ElementId, Is.EqualTo(loose.Id.IntegerValue));
            Assert.That(viewModel.Nodes[2].Children.Single().Brush, Is.EqualTo(ManageOpeningsViewModel.WithoutHostBrush));
            // Two wall openings, one floor opening and one loose opening give 4, while the duct
            // and the two host elements are not counted.
            Assert.That(viewModel.StatusText, Is.EqualTo("4 openings"));
            Assert.That(updates, Is.EqualTo(1));
            Assert.That(viewModel.CanClose(), Is.True);

            // Selecting an opening node pushes its id into the Revit selection, but selecting a
            // category node leaves that earlier selection in place.
            viewModel.SelectedNode = wallNode.Children[0];
            Assert.That(uiDocument.Selection.GetElementIds(), Is.EqualTo(new[] { opening1.Id }));
            viewModel.SelectedNode = viewModel.Nodes[0];
            Assert.That(uiDocument.Selection.GetElementIds(), Is.EqualTo(new[] { opening1.Id }), "a category node selects nothing");

            bool? closed = null;
            viewModel.Close += result => closed = result;
            viewModel.CloseCommand.Execute(null);
            Assert.That(closed, Is.True);
        }

        [Test]
        public void CategoriesChoiceIsKeptInTheConfigurationBeingEdited()
        {
            // The interference object taken from the default configuration is the same object the
            // picker edits and the repository later saves.
            var config = new DefaultInterferenceConfigFactory().CreateDefault();
            var interference = config.InsulationSettings.DuctsInsulations.Insulations[0]
                .GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve).Interference;
            interference.Categories.Add("Walls");

            // The picker starts with only the names already in the given collection checked.
            var viewModel = new InterferenceCategoriesSelectionViewModel(InterferenceVM.HostCategories, interference.Categories);
            Assert.That(viewModel.Categories.Where(c => c.IsChecked).Select(c => c.Name), Is.EqualTo(new[] { "Walls" }));
            viewModel.Categories.Single(c => c.Name == "Walls").IsChecked = false;
            viewModel.Categories.Single(c => c.Name == "Floors").IsChecked = true;
            // Cancel must not write the unchecked Walls or the checked Floors back into the
            // collection.
            viewModel.CancelCommand.Execute(null);
            Assert.That(interference.Categories, Is.EqualTo(new[] { "Walls" }), "cancel keeps the old choice");

            bool? closed = null;
            viewModel.Close += result => closed = result;
            // OK raises Close with true and replaces the collection with the checked names only.
            viewModel.OkCommand.Execute(null);
            Assert.That(closed, Is.True);
            Assert.That(interference.Categories, Is.EqualTo(new[] { "Floors" }));

            string folder = Path.Combine(TestSetup.AppDataRoot, "Categories");
            var events = new EventAggregator();
            // A repository opened with an empty name saves, and a new one opened with Default is
            // expected to read the result back, which shows that the Floors choice reached the
            // configuration itself.
            var repository = new RepositoryManager<ConfigurationVM>(events, folder, "", new DefaultInterferenceConfigFactory(), false);
            repository.Save(config);
            var read = new RepositoryManager<ConfigurationVM>(events, folder, "Default", new DefaultInterferenceConfigFactory(), false).CurrentConfig;
            Assert.That(read.InsulationSettings.DuctsInsulations.Insulations[0].GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve)
                .Interference.Categories, Is.EqualTo(new[] { "Floors" }));
        }

        [Test]
        public void SettingsDialogCannotCloseWhileADistanceIsInvalid()
        {
            var viewModel = new StructuralOpeningsSettingsMainViewModel();
            var closes = new List<bool>();
            viewModel.Close += closes.Add;

            // ValidateDistance records one error per property name, and both non-numeric text and
            // a negative value are rejected. The indexer returns the recorded error text.
            viewModel.ValidateDistance("AutoJoinDistance", "abc");
            viewModel.ValidateDistance("MaximumDistanceBetweenArchAndStruct", "-1");
            Assert.That(viewModel.CanClose(), Is.False);
            Assert.That(viewModel["AutoJoinDistance"], Is.Not.Empty);
            // OK must not raise Close while any recorded error remains.
            viewModel.OkCommand.Execute(null);
            Assert.That(closes, Is.Empty);

            // A comma is accepted as the decimal separator, so this call clears only the
            // AutoJoinDistance error.
            viewModel.ValidateDistance("AutoJoinDistance", "0,5");
            Assert.That(viewModel.CanClose(), Is.False, "one value is still invalid");
            viewModel.ValidateDistance("MaximumDistanceBetweenArchAndStruct", "2");
            viewModel.OkCommand.Execute(null);
            Assert.That(closes, Is.EqualTo(new[] { true }));

            // Cancel raises Close with false even while an error is recorded, and it clears every
            // error.
            viewModel.ValidateDistance("AutoJoinDistance", "x");
            viewModel.CancelCommand.Execute(null);
            Assert.That(closes, Is.EqualTo(new[] { true, false }));
            Assert.That(viewModel.CanClose(), Is.True, "cancel drops the errors");
        }

        [Test]
        public void StructuralOpeningsSettingsAreSavedAndReadBack()
        {
            // With the file deleted, Load has nothing to read and must return the defaults.
            ApplicationData.DeleteFile(StructuralOpeningsSettings.FileName);
            Assert.That(StructuralOpeningsSettings.Load().AutoJoinDistance, Is.EqualTo(0));

            // TryParseDistance accepts a comma, so 1,25 parses to 1.25, and FormatDistance later
            // writes it back with a dot.
            Assert.That(StructuralOpeningsSettings.TryParseDistance("1,25", out double distance), Is.True);
            new StructuralOpeningsSettings
            {
                UseMaximumDistanceBetweenArchAndStruct = true,
                MaximumDistanceBetweenArchAndStruct = 0.3,
                AutoJoinStructuralOpenings = true,
                AutoJoinDistance = distance,
                ExtendOpeningToStructuralWallsBase = true
            }.Save();

            var read = StructuralOpeningsSettings.Load();
            // AllowJoinWindowDoorOpenings was never set, so it must come back false while every
            // set value round-trips.
            Assert.That(new object[] { read.UseMaximumDistanceBetweenArchAndStruct, read.MaximumDistanceBetweenArchAndStruct, read.AutoJoinStructuralOpenings,
                                       read.AutoJoinDistance, read.AllowJoinWindowDoorOpenings, read.ExtendOpeningToStructuralWallsBase },
                Is.EqualTo(new object[] { true, 0.3, true, 1.25, false, true }));
            Assert.That(StructuralOpeningsSettings.FormatDistance(read.AutoJoinDistance), Is.EqualTo("1.25"));

            // A file that is not XML must not make Load throw.
            File.WriteAllText(ApplicationData.GetFilePath(StructuralOpeningsSettings.FileName), "not xml");
            Assert.That(StructuralOpeningsSettings.Load().AutoJoinDistance, Is.EqualTo(0), "an unreadable file gives the defaults");
        }
    }
}
