using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.ElementExtentions;
using RenneNex.Utilities.WebUtils;

namespace RenneNex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// The tree configuration window: the configurations of a repository, the tree of the current
    /// one and the tabs of the selected node, each shown with the data template of its type.
    /// </summary>
    public partial class TreeConfigurationWindow : Window
    {
        private Action<string> _selectConfiguration;
        private bool _binding;

        public TreeConfigurationWindow()
        {
            InitializeComponent();
        }

        public DocumentContainer DocHolder { get; set; }

        public string HelpUrl { get; set; }

        public TreeWindowVM CurrentConfig => DataContext as TreeWindowVM;

        public void BindCurrentConfig(TreeWindowVM viewModel)
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Shows the configuration names; choosing one calls select with it.
        /// </summary>
        public void BindRepository(IEnumerable<string> names, string current, Action<string> select)
        {
            _binding = true;
            configurations.ItemsSource = names;
            configurations.SelectedItem = current;
            _binding = false;
            _selectConfiguration = select;
        }

        public void SetCurrentName(string name)
        {
            _binding = true;
            configurations.SelectedItem = name;
            _binding = false;
        }

        /// <summary>
        /// Asks for a configuration name; null when cancelled.
        /// </summary>
        public string AskName(string current)
        {
            var text = new TextBox { Text = current ?? string.Empty, MinWidth = 260, Margin = new Thickness(4) };
            var ok = new Button { Content = "OK", IsDefault = true, Width = 80, Margin = new Thickness(4) };
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(text);
            panel.Children.Add(ok);
            var dialog = new Window { Owner = this, Content = panel, Title = Title, SizeToContent = SizeToContent.WidthAndHeight, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            ok.Click += (s, e) => dialog.DialogResult = true;
            return dialog.ShowDialog() == true ? text.Text.Trim() : null;
        }

        private void Configurations_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_binding && configurations.SelectedItem is string name) _selectConfiguration?.Invoke(name);
        }

        private void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (CurrentConfig != null) CurrentConfig.SelectedNode = e.NewValue as TreeViewNodeProvider;
        }

        private void Save_Click(object sender, RoutedEventArgs e) => CurrentConfig?.SaveConfig();

        private void SaveAs_Click(object sender, RoutedEventArgs e) => CurrentConfig?.SaveAsConfig();

        private void Rename_Click(object sender, RoutedEventArgs e) => CurrentConfig?.RenameConfig();

        private void Ok_Click(object sender, RoutedEventArgs e) => DialogResult = true;

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(HelpUrl)) HttpLinkLauncher.OpenLink(HelpUrl);
        }
    }
}
