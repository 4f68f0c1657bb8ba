using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Prism.Events;
using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;
using RenneNex.Utilities.SerializationUtils;

namespace RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels
{
    /// <summary>
    /// Keeps configurations as XML files, one a name, in the repository folder; saves, saves as
    /// and renames them when the save events are published.
    /// </summary>
    public class RepositoryManager<T> where T : class, IRepositoryItem, new()
    {
        public const string Extension = ".xml";
        private readonly IDefaultConfigurationFactory<T> _defaultFactory;
        private T _currentConfig;

        public RepositoryManager(IEventAggregator eventAggregator, string repositoryPath, string activeConfigurationName,
            IDefaultConfigurationFactory<T> defaultFactory, bool createDefaultIfEmpty)
        {
            RepositoryPath = repositoryPath;
            _defaultFactory = defaultFactory;
            Directory.CreateDirectory(repositoryPath);
            foreach (var file in Directory.GetFiles(repositoryPath, "*" + Extension).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                ConfigurationNames.Add(Path.GetFileNameWithoutExtension(file));

            eventAggregator.GetEvent<RepositorySaveEvent<T>>().Subscribe(Save);
            eventAggregator.GetEvent<RepositorySaveAsEvent<T>>().Subscribe(SaveAs);
            eventAggregator.GetEvent<RepositoryRenameEvent<T>>().Subscribe(Rename);

            string name = ConfigurationNames.Contains(activeConfigurationName) ? activeConfigurationName : ConfigurationNames.FirstOrDefault();
            if (name != null) Select(name);
            else if (createDefaultIfEmpty) Save(_defaultFactory.CreateDefault());
        }

        public string RepositoryPath { get; }

        public ObservableCollection<string> ConfigurationNames { get; } = new ObservableCollection<string>();

        /// <summary>
        /// Asks the user for a name, given the present one; null or blank cancels.
        /// </summary>
        public Func<string, string> AskName { get; set; }

        public event Action<T> CurrentConfigChanged;

        public T CurrentConfig
        {
            get => _currentConfig;
            private set
            {
                _currentConfig = value;
                CurrentConfigChanged?.Invoke(value);
            }
        }

        public string GetFilePath(string name) => Path.Combine(RepositoryPath, name + Extension);

        /// <summary>
        /// Makes the named configuration current, read from its file; an unreadable file gives
        /// the default configuration under that name.
        /// </summary>
        public void Select(string name)
        {
            var config = (T)Serializer.DeserializeXml(typeof(T), GetFilePath(name), true, true) ?? _defaultFactory.CreateDefault();
            config.Name = name;
            CurrentConfig = config;
        }

        public void Save(T config)
        {
            if (string.IsNullOrWhiteSpace(config.Name))
            {
                string name = AskName?.Invoke(config.Name);
                if (string.IsNullOrWhiteSpace(name)) return;
                config.Name = name;
            }
            Write(config);
            CurrentConfig = config;
        }

        public void SaveAs(T config)
        {
            string name = AskName?.Invoke(config.Name);
            if (string.IsNullOrWhiteSpace(name)) return;
            config.Name = name;
            Write(config);
            CurrentConfig = config;
        }

        public void Rename(T config)
        {
            string oldName = config.Name;
            string name = AskName?.Invoke(oldName);
            if (string.IsNullOrWhiteSpace(name) || name == oldName) return;
            config.Name = name;
            Write(config);
            if (!string.IsNullOrWhiteSpace(oldName))
            {
                File.Delete(GetFilePath(oldName));
                ConfigurationNames.Remove(oldName);
            }
            CurrentConfig = config;
        }

        private void Write(T config)
        {
            Directory.CreateDirectory(RepositoryPath);
            Serializer.SerializeXml(config, GetFilePath(config.Name));
            if (!ConfigurationNames.Contains(config.Name)) ConfigurationNames.Add(config.Name);
        }
    }
}
