/*
 * WPF user control built from its XAML, with no behaviour added in this code.
 */
using System.Windows.Controls;

namespace RenneNex.Revit.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureRuleDetailsView.xaml
    /// </summary>
    public partial class MeasureRuleDetailsView : UserControl
    {
        public MeasureRuleDetailsView()
        {
            // Loads the markup; the constructor sets no DataContext itself.
            InitializeComponent();
        }
    }
}
