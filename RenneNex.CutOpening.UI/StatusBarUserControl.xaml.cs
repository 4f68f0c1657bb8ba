/*
 * Code-behind for a status bar user control that only loads its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RenneNex.Utilities;

namespace RenneNex.CutOpening.UI.Views;

public partial class StatusBarUserControl : UserControl
{
    public StatusBarUserControl()
    {
        InitializeComponent();
    }
}
