using System.Globalization;
using System.Resources;

namespace RenneNex.Utilities.Properties
{
    /// <summary>
    /// Typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("RenneNex.Utilities.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string ApplicationData_ProductF99 => ResourceManager.GetString("ApplicationData_ProductF99", Culture);

        internal static string ApplicationData_SubProductF99 => ResourceManager.GetString("ApplicationData_SubProductF99", Culture);
    }
}
