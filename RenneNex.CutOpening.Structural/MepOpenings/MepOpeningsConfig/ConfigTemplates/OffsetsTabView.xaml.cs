/*
 * Code-behind for a WPF settings tab; loading its XAML markup in the constructor gives the tab its
 * content.
 */
namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{

    /// <summary>
    /// Interaction logic for OffsetsTabView.xaml
    /// </summary>
    public partial class OffsetsTabView : System.Windows.Controls.UserControl
    {
        public OffsetsTabView()
        { 
            // Named elements from the XAML stay unset until this call has run.
            InitializeComponent();
        }
    }
}
