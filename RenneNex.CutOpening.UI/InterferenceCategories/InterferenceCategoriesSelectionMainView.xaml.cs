/*
 * A dialog window that wires itself to whatever ViewModelBase is set as its DataContext. On first
 * load it positions itself by the mouse, subscribes to the view model's Close event and calls
 * ViewLoaded. Closing asks CanClose and cancels if refused; otherwise it drops the subscription
 * and calls the view model's CloseView with true.
 */
using System.Windows;
using System.ComponentModel;
using RenneNex.Common.UI;
using RenneNex.CutOpening.UI.ViewModels;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Preload;

namespace RenneNex.CutOpening.UI.Views.InterferenceCategories;

public partial class InterferenceCategoriesSelectionMainView : Window
{
    public InterferenceCategoriesSelectionMainView()
    {
        Preloader.Load();
        Closing += ViewClosing;
        Loaded += MainView_Loaded;
        this.InitializeComponent();
    }

    private void MainView_Loaded(object sender, RoutedEventArgs e)
    {
        WindowStateSettingsHelper.SetFormLocationByMouse(this);
        if (DataContext is ViewModelBase viewModel)
        {
            viewModel.Close += CloseView;
            viewModel.ViewLoaded();
        }

        // Unsubscribing makes this setup run only on the first Loaded event.
        Loaded -= MainView_Loaded;
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        if (DataContext is ViewModelBase viewModel)
        {
            if (!viewModel.CanClose())
            {
                e.Cancel = true;
                return;
            }

            viewModel.Close -= CloseView;
            viewModel.CloseView(true);
        }
    }

    public void CloseView(bool b)
    {
        this.DialogResult = b;
        ((ViewModelBase)this.DataContext).Close -= CloseView;
        Close();
    }
}
