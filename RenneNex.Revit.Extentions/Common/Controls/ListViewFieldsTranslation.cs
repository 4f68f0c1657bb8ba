/*
 * Maps three property group names to labels from Ac.Mui.Localization, returning the input
 * unchanged when the language is "en" or the name matches none of them.
 */
namespace RenneNex.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsTranslation
    {
        public static string TranslateGroupField(string value)
        {
            // Checked first, so English needs no resource lookups.
            if (Ac.Mui.Localization.Language=="en") return value;

            //Identity Data
            if (value == "Identity Data")
            {
                return Ac.Mui.Localization.GetString("labelIdentityData", "Identity Data.");
            }

            //Other
            if (value == "Other")
            {
                return Ac.Mui.Localization.GetString("labelOther", "Other.");
            }

            //Graphics
            if (value == "Graphics")
            {
                return Ac.Mui.Localization.GetString("labelGraphics", "Graphics.");
            }

            return value;
        }
        
    }
}
