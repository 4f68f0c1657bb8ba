using System.IO;
using System.Windows;

namespace RenneNex.Wpf.Preload;

// Usage: RenneNex.Wpf.Preload.Preloader.Load();

public static class Preloader
{
	/// <summary>
	/// Creating one object from each library forces its assembly to load now, so the first screens
	/// that use it open faster.
	/// </summary>
	public static void Load()
	{
		new RenneNex.Wpf.Extensions.WpfStylesPreload();

		new RenneNex.Wpf.Styles.WpfStylesPreload();

		new RenneNex.Wpf.Controls.Preload();

		new RenneNex.Wpf.Common.Preload();

		new Ac.WpfControls.IntegerUpDown();

		new RenneNex.TreeListViewControl.TreeListViewCustom.TextChangedBehavior();

		new RenneNex.HelpWindow.ToolTipModlessWindow.HelpItem();

		new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
		
		// The event is built only to load the telemetry library; its values carry no meaning.
		RenneNex.DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
	}
}
