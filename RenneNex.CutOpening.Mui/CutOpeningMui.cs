/*
 * Both methods pass a code and fallback text, with the executing assembly, to
 * Localization.GetString; GetStringEn may first use the code as the fallback, and passes an empty
 * culture name where GetString passes null.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace RenneNex.CutOpening.Mui
{
    public static class CutOpeningMui
    {
        /// <summary>
        /// NoInlining keeps Assembly.GetExecutingAssembly resolving to this assembly instead of a
        /// caller's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(
            string mlCode,
            string defaultValue = "")
        {
            return Ac.Mui.Localization.GetString(
                Assembly.GetExecutingAssembly(),
                mlCode,
                defaultValue,
                null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetStringEn(
            string mlCode,
            string defaultValue = "",
            bool useMlAsDefault = true)
        {
            // With useMlAsDefault true, a null, empty or whitespace default such as " " becomes
            // mlCode.
            defaultValue = !useMlAsDefault
                ? defaultValue
                : string.IsNullOrWhiteSpace(defaultValue)
                    ? mlCode
                    : defaultValue;

            const string defaultCultureName = "";
            return Ac.Mui.Localization.GetString(
                Assembly.GetExecutingAssembly(),
                mlCode,
                defaultValue,
                defaultCultureName);
        }
    }

    public class CutOpeningMuiHack
    {
    }
}
