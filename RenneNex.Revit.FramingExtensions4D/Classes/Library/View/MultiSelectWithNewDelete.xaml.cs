/*
 * Code-behind for a WPF user control; its content comes from the paired XAML, and this class adds
 * no behavior.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace RenneNex.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for MultiSelectWithNewDelete.xaml
/// </summary>
public partial class MultiSelectWithNewDelete : UserControl
{
    public MultiSelectWithNewDelete()
    {
        InitializeComponent();
    }
}
