/*
 * Code-behind for a user control whose constructor just builds its XAML markup, with no other
 * logic.
 */
using System.Windows.Controls;
using Extensions = RenneNex.Wpf.Extensions.Base;

namespace RenneNex.CutOpening.Structural.Forms.StructuralOpening.Views;

public partial class OpeningJoinView : UserControl
{
    public OpeningJoinView()
    {
        InitializeComponent();
    }
}
