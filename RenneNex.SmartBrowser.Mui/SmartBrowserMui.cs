/*
 * Forwards localized-string lookups and control-text setup to Ac.Mui.Localization, with string
 * lookups tied to this assembly.
 */
#pragma warning disable IDE1006 // Style rule violation: Missing suffix 'Async'

using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Markup;
using Ac.Mui;


namespace RenneNex.SmartBrowser.Mui;


public static class SmartBrowserMui
{
	/// <summary>
	/// NoInlining keeps GetExecutingAssembly returning this assembly rather than the assembly of a
	/// caller this method could be inlined into.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetString(string mlCode, string defaultValue = "")
	{
		return Ac.Mui.Localization.GetString(
			System.Reflection.Assembly.GetExecutingAssembly(),
			mlCode, defaultValue);
	}
	
	public static void SetControlsText(Control container)
	{
		Ac.Mui.Localization.SetControlsText(container);
	}
}


public class SmartBrowserMuiHack
{
	public SmartBrowserMuiHack()
	{
	}
}
