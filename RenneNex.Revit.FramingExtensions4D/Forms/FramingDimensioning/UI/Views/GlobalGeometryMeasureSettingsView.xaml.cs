/*
 * Control without code-behind logic; its content comes from its markup.
 */
#nullable enable
using System.Windows;
using System.Windows.Controls;

namespace RenneNex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для GlobalGeometryMeasureSettingsView.xaml
/// </summary>
public partial class GlobalGeometryMeasureSettingsView : UserControl
{
	public GlobalGeometryMeasureSettingsView()
	{
		// Builds the markup's element tree before the control can be shown.
		InitializeComponent();
	}
}
