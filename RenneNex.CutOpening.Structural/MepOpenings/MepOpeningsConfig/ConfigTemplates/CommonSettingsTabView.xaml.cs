/*
 * Code-behind for a WPF settings tab whose content is declared in its XAML markup.
 */
using System.Windows.Controls;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates;

public partial class CommonSettingsTabView : UserControl
    {
        public CommonSettingsTabView()
        {
            InitializeComponent();
        }
    }
