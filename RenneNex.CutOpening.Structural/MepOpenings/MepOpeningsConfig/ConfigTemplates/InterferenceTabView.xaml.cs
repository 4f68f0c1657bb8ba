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

        /// <summary>
        /// Chooses the host categories of the interference settings that the button stands for.
        /// </summary>
        private void Categories_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!(((System.Windows.FrameworkElement)sender).Tag is ConfigClassesVM.InterferenceVM interference)) return;
            new RenneNex.CutOpening.UI.Views.InterferenceCategories.InterferenceCategoriesSelectionMainView
            {
                Owner = System.Windows.Window.GetWindow(this),
                DataContext = new RenneNex.CutOpening.UI.ViewModels.InterferenceCategoriesSelectionViewModel(ConfigClassesVM.InterferenceVM.HostCategories, interference.Categories)
            }.ShowDialog();
        }
    }
}
