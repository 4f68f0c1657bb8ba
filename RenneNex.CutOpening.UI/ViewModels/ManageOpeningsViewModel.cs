using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RenneNex.Wpf.Extensions.Base;

namespace RenneNex.CutOpening.UI.ViewModels
{
    /// <summary>
    /// A node of the openings tree: a host category, a host, or an opening (with its element id).
    /// </summary>
    public class OpeningNodeViewModel
    {
        public string Header { get; set; }
        public int? ElementId { get; set; }
        public string Brush { get; set; }
        public List<OpeningNodeViewModel> Children { get; } = new List<OpeningNodeViewModel>();
    }

    public class LegendItemViewModel
    {
        public string Name { get; set; }
        public string Brush { get; set; }
    }

    /// <summary>
    /// The openings of the active document, grouped by the category and element that host them;
    /// choosing an opening selects it in the project.
    /// </summary>
    public class ManageOpeningsViewModel : ViewModelBase
    {
        public const string HostedBrush = "PaleGreen";
        public const string WithoutHostBrush = "LightCoral";
        private readonly UIDocument _uiDocument;
        private readonly Action _doUpdate;
        private string _statusText;
        private bool _isLoading;
        private OpeningNodeViewModel _selectedNode;

        public ManageOpeningsViewModel(UIDocument uiDocument, Action doUpdate)
        {
            _uiDocument = uiDocument;
            _doUpdate = doUpdate;
            CloseCommand = new RelayCommand(_ => CloseView(true));
        }

        public ObservableCollection<OpeningNodeViewModel> Nodes { get; } = new ObservableCollection<OpeningNodeViewModel>();

        public List<LegendItemViewModel> Legend { get; } = new List<LegendItemViewModel>
        {
            new LegendItemViewModel { Name = "Hosted", Brush = HostedBrush },
            new LegendItemViewModel { Name = "Without host", Brush = WithoutHostBrush }
        };

        public string StatusText
        {
            get => _statusText;
            private set => SetProperty(ref _statusText, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            private set => SetProperty(ref _isLoading, value);
        }

        public ICommand CloseCommand { get; }

        public OpeningNodeViewModel SelectedNode
        {
            get => _selectedNode;
            set
            {
                if (!SetProperty(ref _selectedNode, value) || value?.ElementId == null) return;
                _uiDocument.Selection.SetElementIds(new List<ElementId> { new ElementId(value.ElementId.Value) });
            }
        }

        public Task LoadData()
        {
            IsLoading = true;
            StatusText = "Loading openings...";
            _doUpdate?.Invoke();
            Nodes.Clear();
            var openings = new FilteredElementCollector(_uiDocument.Document).OfClass(typeof(Opening)).Cast<Opening>().ToList();
            foreach (var byCategory in openings.GroupBy(o => o.Host?.Category?.Name ?? "Without host").OrderBy(g => g.Key))
            {
                var categoryNode = new OpeningNodeViewModel { Header = byCategory.Key };
                foreach (var byHost in byCategory.GroupBy(o => o.Host?.Id.IntegerValue ?? -1))
                {
                    var host = byHost.First().Host;
                    var parent = categoryNode;
                    if (host != null)
                    {
                        parent = new OpeningNodeViewModel { Header = $"{host.Name} [{host.Id}]", ElementId = host.Id.IntegerValue };
                        categoryNode.Children.Add(parent);
                    }
                    foreach (var opening in byHost)
                        parent.Children.Add(new OpeningNodeViewModel
                        {
                            Header = $"{opening.Name} [{opening.Id}]",
                            ElementId = opening.Id.IntegerValue,
                            Brush = host == null ? WithoutHostBrush : HostedBrush
                        });
                }
                Nodes.Add(categoryNode);
            }
            StatusText = $"{openings.Count} openings";
            IsLoading = false;
            return Task.CompletedTask;
        }

        public override bool CanClose()
        {
            return !IsLoading;
        }

        /// <summary>
        /// Lets go of the loaded openings and the project selection made from the tree.
        /// </summary>
        public void OnViewClosing()
        {
            Nodes.Clear();
            _selectedNode = null;
        }
    }
}
