/*
 * WPF user control whose content is declared wholly in its XAML.
 */
using System.Windows.Controls;

namespace RenneNex.Revit.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureRulesView.xaml
    /// </summary>
    public partial class MeasureRulesView : UserControl
    {
        public MeasureRulesView()
        {
            // Instantiates the XAML content; removing it leaves the control empty.
            InitializeComponent();
        }
    }
}
