/*
 * Code-behind for a WPF user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace RenneNex.CommonControls.UI.DisplayModel
{
    /// <summary>
    /// RadioButtonView.xaml 的交互逻辑
    /// </summary>
    public partial class RadioButtonView : UserControl
    {
        public RadioButtonView()
        {
            // Builds the markup-defined content; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
