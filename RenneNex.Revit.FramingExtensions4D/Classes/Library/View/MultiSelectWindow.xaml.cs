#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace RenneNex.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for MultiSelectWindow.xaml
/// </summary>
public partial class MultiSelectWindow
{
    public MultiSelectWindow()
    {
        // METHODS FOR BORDER COLOR FIX
        Wpf.Preload.Preloader.Load();
        // The preload runs first so that whatever it loads is in place before the XAML is parsed.
        InitializeComponent();
    }
}
