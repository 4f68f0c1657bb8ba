/*
 * Code-behind for a WPF settings tab; the constructor loads the controls its XAML markup declares.
 */
using System.Windows.Controls;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates {
public partial class InsulationSettingTabView : System.Windows.Controls.UserControl {
        public InsulationSettingTabView() {
            InitializeComponent();
        }
    }
}
