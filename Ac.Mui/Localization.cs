using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RenneNex.Utilities.AppDomainUtils;

namespace Ac.Mui
{
    /// <summary>
    /// Looks a code up in an assembly's string resources for the language in use; a code that is
    /// not found gives the default that the caller passed.
    /// </summary>
    public static class Localization
    {
        private static readonly ConcurrentDictionary<Assembly, List<ResourceManager>> Managers =
            new ConcurrentDictionary<Assembly, List<ResourceManager>>();

        /// <summary>
        /// Two-letter code of the language chosen for the session.
        /// </summary>
        public static string Language => ConfigAppDomain.GetDesiredLanguage();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code, string defaultValue)
        {
            return GetString(Assembly.GetCallingAssembly(), code, defaultValue, null);
        }

        public static string GetString(Assembly assembly, string code, string defaultValue)
        {
            return GetString(assembly, code, defaultValue, null);
        }

        /// <summary>
        /// A null culture name means the language in use; an empty one the assembly's own
        /// (English) strings.
        /// </summary>
        public static string GetString(Assembly assembly, string code, string defaultValue, string cultureName)
        {
            if (assembly == null || string.IsNullOrEmpty(code)) return defaultValue;
            CultureInfo culture;
            try
            {
                culture = cultureName == null ? CultureInfo.GetCultureInfo(Language) : CultureInfo.GetCultureInfo(cultureName);
            }
            catch (CultureNotFoundException)
            {
                culture = CultureInfo.InvariantCulture;
            }

            foreach (var manager in Managers.GetOrAdd(assembly, CreateManagers))
            {
                try
                {
                    var value = manager.GetString(code, culture);
                    if (value != null) return value;
                }
                catch (Exception)
                {
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Gives the container and every control in it the text stored under its name, keeping
        /// the text it has where none is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlsText(Control container)
        {
            SetControlsText(Assembly.GetCallingAssembly(), container);
        }

        private static void SetControlsText(Assembly assembly, Control control)
        {
            if (!string.IsNullOrEmpty(control.Name))
                control.Text = GetString(assembly, control.Name, control.Text, null);
            foreach (Control child in control.Controls)
                SetControlsText(assembly, child);
        }

        private static List<ResourceManager> CreateManagers(Assembly assembly)
        {
            const string extension = ".resources";
            return assembly.GetManifestResourceNames()
                           .Where(name => name.EndsWith(extension) && !name.EndsWith(".g" + extension))
                           .Select(name => new ResourceManager(name.Substring(0, name.Length - extension.Length), assembly))
                           .ToList();
        }
    }
}
