/*
 * Code-behind for a user control that only loads its XAML-defined content and holds no logic.
 */
using System.Windows.Controls;
using Extensions = RenneNex.Wpf.Extensions.Base;

namespace RenneNex.CutOpening.Structural.Forms.StructuralOpening.Views;

public partial class OpeningBottomOffsetView : UserControl
{
    public OpeningBottomOffsetView()
    {
        InitializeComponent();
    }
}
