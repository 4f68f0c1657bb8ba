/*
 * Resolves where Cut Opening configuration files are stored, starting from a default personal
 * folder under the tool's application data. The path controller may report a different active
 * location, and the default is used whenever that lookup fails. Validation accepts an existing
 * folder; otherwise it opens the path configuration dialog and uses its outcome.
 */
using RenneNex.CommonControls.Services;
using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using RenneNex.LoggingUtility;
using System;
using System.IO;
using System.Text;
using RenneNex.Utilities;
using AppDomainUtils = RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public class ConfigManagerCutOpening
    {
        public static string GetCOConfigurationsFolderPath()
        {
            // Any exception from the path controller is swallowed, so callers always get a path,
            // falling back to the default personal folder.
            try
            {
                return ConfigurePathsController.Create()
                                               .SetInitialPersonalPath(GetConfigurationsFolderPath())
                                               .GetActiveLocation();
            }
            catch {}
            return GetConfigurationsFolderPath();
        }

        public static string GetConfigurationsFolderPath()
        {
            return Path.Combine(AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder(), "Configurations");
        }

        public static bool? InvokeConfigurePaths()
        {
            // The same default personal folder is passed as the initial path, and full configure
            // access lets the user change where files are stored.
            return new ConfigurePathsShower().SetHelpUrl(null)
                                             .SetMainOuterGroupBoxHeader
                                                 (Ac.Mui.Localization.GetString("labelSelectWhereToStoreCutOpeningConfigFiles",
                                                                                "Select where to store Cut Opening configuration files"))
                                             .SetInitialPersonalPath(GetConfigurationsFolderPath())
                                             .SetAccessMode(AccessType.FullConfigure)
                                             .ShowDialog();
        }

        public static bool ValidateActiveLocation()
        {
            try
            {
                if (InputOutputUtilities.DirectoryExists(GetCOConfigurationsFolderPath()))
                {
                    return true;
                }

                // A null dialog result counts as failure.
                return InvokeConfigurePaths() ?? false;
            }
            catch (Exception exception)
            {
                // Errors are only logged, and the method reports the location as invalid.
                Logger.WriteLine($"Unexpected error during configurations active location check", exception);
            }

            return false;
        }
    }
}
