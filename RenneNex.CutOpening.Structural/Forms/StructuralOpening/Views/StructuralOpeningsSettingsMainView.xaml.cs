/*
 * Settings window that takes the given view model as its data context and coordinates closing with
 * it. Closing is cancelled while the view model's CanClose returns false. A Close request raised
 * by the view model sets DialogResult and then closes the window.
 */
using System.ComponentModel;
using System.Windows;

using RenneNex.CutOpening.Structural.Forms.StructuralOpening.ViewModels;
using RenneNex.Wpf.Preload;

using Extensions = RenneNex.Wpf.Extensions.Base;

namespace RenneNex.CutOpening.Structural.Forms.StructuralOpening.Views;

public partial class StructuralOpeningsSettingsMainView : Window
{
    public StructuralOpeningsSettingsMainView(StructuralOpeningsSettingsMainViewModel viewModel)
    {
        Preloader.Load();
        DataContext = viewModel;
        Closing += ViewClosing;
        Loaded += OptionsMainView_Loaded;
        viewModel.Close += CloseView;
        InitializeComponent();
    }

    private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
    {
        ((StructuralOpeningsSettingsMainViewModel)DataContext).ViewLoaded();
        // Detaches itself so ViewLoaded runs only on the first Loaded event.
        Loaded -= OptionsMainView_Loaded;
    }

    private void ViewClosing(object? sender, CancelEventArgs e)
    {
        var viewModel = (Extensions.ViewModelBaseWithUIValidation)DataContext;
        if (!viewModel.CanClose())
        {
            e.Cancel = true;
            return;
        }

        // Unsubscribing first means a Close raised by CloseView cannot re-enter this window's
        // CloseView while it is already closing.
        viewModel.Close -= CloseView;
        viewModel.CloseView(true);
    }

    private void CloseView(bool b)
    {
        DialogResult = b;
        ((StructuralOpeningsSettingsMainViewModel)DataContext).Close -= CloseView;
        Close();
    }
}
