/*
 * Code-behind for a WPF user control; everything it displays is declared in its XAML.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace RenneNex.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for NewAndDeleteButtonControlVertical.xaml
/// </summary>
public partial class NewAndDeleteButtonControlVertical : UserControl
{
    public NewAndDeleteButtonControlVertical()
    {
        // Builds the element tree from that XAML, so named elements exist only after this call.
        InitializeComponent();
    }
}
