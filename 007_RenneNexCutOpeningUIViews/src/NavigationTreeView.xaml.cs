using System.Windows.Controls;
using System.Windows;
using RenneNex.CutOpening.Domain.MetaData;
using RenneNex.CutOpening.Structural.Spatials;

namespace RenneNex.CutOpening.UI.Views;

public partial class NavigationTreeView : UserControl
{
    /// <summary>
    /// Only loads the XAML markup; the tree has no code-behind logic.
    /// </summary>
    public NavigationTreeView()
    {
        InitializeComponent();
    }
}
