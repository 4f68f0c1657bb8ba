/*
 * A main window whose view model comes from a provider and becomes the DataContext only after its
 * data has loaded. The Loaded handler subscribes to the view model's Close event, awaits LoadData
 * on the dispatcher, then assigns the DataContext. Closing asks CanClose and cancels if refused;
 * otherwise it notifies the view model and unsubscribes.
 */
using System.Windows;
using System.ComponentModel;
using System.Threading.Tasks;
using RenneNex.CutOpening.UI.ViewModels;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Preload;

namespace RenneNex.CutOpening.UI.Views;

public partial class ManageOpeningsMainView : Window
{
    private ManageOpeningsViewModelProvider _viewModelProvider;

    public ManageOpeningsMainView(ManageOpeningsViewModelProvider viewModelProvider)
    {
        Preloader.Load();
        _viewModelProvider = viewModelProvider;
        Closing += ViewClosing;
        this.Loaded += async (sender, e) => 
            await MainView_LoadedAsync();
        this.InitializeComponent();
    }

    private async void MainView_Loaded(object sender, RoutedEventArgs e)
    {
        await MainView_LoadedAsync();
    }

    private async Task MainView_LoadedAsync()
    {
        var viewModel = _viewModelProvider.Provide(this);
        viewModel.Close += CloseView;
        // InvokeAsync with an async delegate returns a task of a task, so the double await waits
        // for LoadData and the DataContext assignment to finish, not just for the delegate to
        // start.
        await await Dispatcher.InvokeAsync(async Task () =>
        {
            await viewModel.LoadData();
            this.Dispatcher.Invoke(() =>
            {
                DataContext = viewModel;
            });
        });
    }

    private void ViewClosing(object sender, CancelEventArgs e)
    {
        // The view model is not assigned until its data has loaded; closing before that has
        // nothing to ask.
        if (this.DataContext is not ManageOpeningsViewModel viewModel)
            return;
        if (!viewModel.CanClose())
        {
            e.Cancel = true;
            return;
        }
        viewModel.OnViewClosing();
        viewModel.Close -= CloseView;
    }

    public void CloseView(bool b)
    {
        ((ViewModelBase)this.DataContext).Close -= CloseView;
        Close();
    }

    public void DoUpdate()
    {
        // Pumps pending Windows messages so queued input and repaints get handled while the caller
        // holds the thread.
        System.Windows.Forms.Application.DoEvents();
    }
}
