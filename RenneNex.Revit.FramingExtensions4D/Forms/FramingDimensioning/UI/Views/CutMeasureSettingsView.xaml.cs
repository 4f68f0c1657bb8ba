/*
 * WPF user control whose code-behind only loads its markup layout.
 */
#nullable enable
using System.Windows;
using System.Windows.Controls;

namespace RenneNex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для CutMeasureSettingsView.xaml
/// </summary>
public partial class CutMeasureSettingsView : UserControl
{
	public CutMeasureSettingsView()
	{
		// Named markup elements exist only after this call.
		InitializeComponent();
	}
}
