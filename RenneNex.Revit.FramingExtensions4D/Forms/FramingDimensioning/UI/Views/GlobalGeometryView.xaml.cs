/*
 * Plain WPF user control whose whole content is defined in its markup.
 */
#nullable enable
using System.Windows.Controls;
using System.Windows;

namespace RenneNex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

/// <summary>
/// Логика взаимодействия для GlobalGeometryView.xaml
/// </summary>
public partial class GlobalGeometryView : UserControl
{
	public GlobalGeometryView()
	{
		// Loads that markup into this instance.
		InitializeComponent();
	}
}
