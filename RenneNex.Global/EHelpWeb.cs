using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.Global
{
    public static class EHelpWeb
    {
        /// <summary>
        /// The help page of the session's tool.
        /// </summary>
        public static string GetHelpURL()
        {
            return ConfigAppDomain.GetHelpUrl();
        }
    }
}
