/*
 * Code-behind for a user control whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace RenneNex.CutOpening.UI.Views.InterferenceCategories;

public partial class CategoriesSelectionView : UserControl
{
    public CategoriesSelectionView()
    {
        this.InitializeComponent();
    }
}
