/*
 * WPF user control whose layout comes entirely from its XAML file.
 */
using System.Windows.Controls;

namespace RenneNex.Revit.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for MeasureDetailsView.xaml
    /// </summary>
    public partial class MeasureDetailsView : UserControl
    {
        public MeasureDetailsView()
        {
            // Creates the XAML-declared element tree before the control is used.
            InitializeComponent();
        }
    }
}
