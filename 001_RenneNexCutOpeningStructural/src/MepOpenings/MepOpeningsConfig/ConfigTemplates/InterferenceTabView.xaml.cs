namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{

    /// <summary>
    /// Logique d'interaction pour InterferenceTabView.xaml
    /// </summary>
    public partial class InterferenceTabView : System.Windows.Controls.UserControl
    {
        public InterferenceTabView()
        {
            // Creates the controls declared in XAML, so it must stay the constructor's first step.
            InitializeComponent();
        }
    }
}
