/*
 * Code-behind for a WPF user control with no logic beyond loading its XAML markup.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace RenneNex.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Interaction logic for NewAndDeleteButtonControl.xaml
/// </summary>
public partial class NewAndDeleteButtonControl : UserControl
{
    public NewAndDeleteButtonControl()
    {
        InitializeComponent();
    }
}
