/*
 * Code-behind for a WPF settings tab whose content is declared in the matching XAML file; the
 * constructor only loads that markup.
 */
namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{

    /// <summary>
    /// Interaction logic for JoinOpeningTabView.xaml
    /// </summary>
    public partial class JoinOpeningTabView : System.Windows.Controls.UserControl
    {
        public JoinOpeningTabView()
        {
            InitializeComponent();
        }
    }
}
