/*
 * Code-behind for a user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace RenneNex.CutOpening.UI.Views;

public partial class ColorLegendView : UserControl
{
    public ColorLegendView()
    {
        this.InitializeComponent();
    }
}
