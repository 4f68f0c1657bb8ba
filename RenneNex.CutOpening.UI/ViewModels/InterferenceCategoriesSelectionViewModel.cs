using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using RenneNex.Wpf.Extensions.Base;

namespace RenneNex.CutOpening.UI.ViewModels
{
    public class CategoryItemViewModel : ViewModelBase
    {
        private bool _isChecked;

        public string Name { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }
    }

    /// <summary>
    /// Check boxes for the categories an interference check takes in; OK keeps the checked ones
    /// in the list it was given.
    /// </summary>
    public class InterferenceCategoriesSelectionViewModel : ViewModelBase
    {
        private readonly IList<string> _chosenCategories;

        public InterferenceCategoriesSelectionViewModel(IEnumerable<string> availableCategories, IList<string> chosenCategories)
        {
            _chosenCategories = chosenCategories;
            Categories = new ObservableCollection<CategoryItemViewModel>(
                availableCategories.Select(c => new CategoryItemViewModel { Name = c, IsChecked = chosenCategories.Contains(c) }));
            OkCommand = new RelayCommand(_ => Ok());
            CancelCommand = new RelayCommand(_ => CloseView(false));
        }

        public ObservableCollection<CategoryItemViewModel> Categories { get; }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        public void Ok()
        {
            _chosenCategories.Clear();
            foreach (var category in Categories.Where(c => c.IsChecked)) _chosenCategories.Add(category.Name);
            CloseView(true);
        }
    }
}
