/*
 * WPF user control whose content and bindings live in its XAML; this code only builds it.
 */
using System.Windows.Controls;

namespace RenneNex.Revit.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureConfigurationSelectionView.xaml
    /// </summary>
    public partial class MeasureConfigurationSelectionView : UserControl
    {
        public MeasureConfigurationSelectionView()
        {
            // Builds the elements declared in the XAML, so it must run first.
            InitializeComponent();
        }
    }
}
