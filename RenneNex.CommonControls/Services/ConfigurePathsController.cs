using System.Collections.Generic;
using System.Linq;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.CommonControls.Services
{
    /// <summary>
    /// A folder chosen for the files that would otherwise lie in a personal path.
    /// </summary>
    public class ConfiguredLocation
    {
        public string PersonalPath { get; set; }
        public string ActiveLocation { get; set; }
    }

    /// <summary>
    /// Tells where a tool keeps its files: the location chosen for its personal path, else the
    /// personal path itself.
    /// </summary>
    public class ConfigurePathsController
    {
        public const string SettingsFileName = "ConfigurePaths.xml";
        private string _personalPath;

        public static ConfigurePathsController Create()
        {
            return new ConfigurePathsController();
        }

        public ConfigurePathsController SetInitialPersonalPath(string personalPath)
        {
            _personalPath = personalPath;
            return this;
        }

        public string GetActiveLocation()
        {
            var chosen = Load().FirstOrDefault(l => l.PersonalPath == _personalPath)?.ActiveLocation;
            return string.IsNullOrWhiteSpace(chosen) ? _personalPath : chosen;
        }

        /// <summary>
        /// Keeps the chosen location for the personal path; a blank one goes back to the personal
        /// path.
        /// </summary>
        public void SetActiveLocation(string location)
        {
            var locations = Load();
            locations.RemoveAll(l => l.PersonalPath == _personalPath);
            locations.Add(new ConfiguredLocation { PersonalPath = _personalPath, ActiveLocation = location });
            ApplicationData.SerializeXml(locations, SettingsFileName);
        }

        private static List<ConfiguredLocation> Load()
        {
            return ApplicationData.DeserializeXml(typeof(List<ConfiguredLocation>), SettingsFileName, true) as List<ConfiguredLocation>
                   ?? new List<ConfiguredLocation>();
        }
    }
}
