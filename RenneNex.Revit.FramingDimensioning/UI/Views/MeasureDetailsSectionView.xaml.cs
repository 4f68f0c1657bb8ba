/*
 * WPF user control defined by its XAML markup, with no logic of its own here.
 */
using System.Windows.Controls;

namespace RenneNex.Revit.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureDetailsSectionView.xaml
    /// </summary>
    public partial class MeasureDetailsSectionView : UserControl
    {
        public MeasureDetailsSectionView()
        {
            // Loads the XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
