/*
 * Bundles a shared resource set with a per-theme lookup, filled with Light and Dark entries on
 * construction.
 */
using System.Collections.Generic;

namespace RenneNex.Wpf.Styles;
internal class AvailableThemeResources
{
    public IThemeResources CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();
        // Add throws on a repeated key, so each theme type maps to one entry.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
