/*
 * Code-behind of a user control whose constructor only builds the XAML-defined content, with no
 * further behavior.
 */
using System.Windows.Controls;
using Extensions = RenneNex.Wpf.Extensions.Base;

namespace RenneNex.CutOpening.Structural.Forms.StructuralOpening.Views;

public partial class StructureDistanceControlView : UserControl
{
    public StructureDistanceControlView()
    {
        InitializeComponent();
    }
}
