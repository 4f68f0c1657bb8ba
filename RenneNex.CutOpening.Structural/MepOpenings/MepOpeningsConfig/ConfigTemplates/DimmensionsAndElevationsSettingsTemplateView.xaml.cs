/*
 * Code-behind for a WPF settings view; its constructor builds the visual tree declared in the
 * matching XAML.
 */
using System.Windows.Controls;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates
{
    public partial class DimmensionsAndElevationsSettingsTemplateView : UserControl
    {
        public DimmensionsAndElevationsSettingsTemplateView()
        {
            InitializeComponent();
        }
    }
}
