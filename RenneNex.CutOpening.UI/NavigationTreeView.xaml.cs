using System.Windows.Controls;
using System.Windows;

namespace RenneNex.CutOpening.UI.Views;

public partial class NavigationTreeView : UserControl
{
    /// <summary>
    /// Loads the XAML markup; choosing a node hands it to the view model.
    /// </summary>
    public NavigationTreeView()
    {
        InitializeComponent();
    }

    private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        if (DataContext is RenneNex.CutOpening.UI.ViewModels.ManageOpeningsViewModel viewModel)
            viewModel.SelectedNode = e.NewValue as RenneNex.CutOpening.UI.ViewModels.OpeningNodeViewModel;
    }
}
