/*
 * Constructs one object and calls one factory method, discarding both results, so those two types
 * are loaded before later use.
 */
using System.IO;
using System.Windows;

namespace RenneNex.Wpf.Preload;

// Usage: RenneNex.Wpf.Preload.Preloader.Load();

public static class Preloader
{
	public static void Load()
	{
		new RenneNex.Wpf.Extensions.WpfStylesPreload();

		RenneNex.DataAnalytics.TelemetryEvent.Create("dummy", "dummy", 1);
	}
}
