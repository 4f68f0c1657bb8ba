/*
 * Opens the cut-opening configuration window as a modal dialog. Each static method creates a
 * shower keyed by one fixed GUID string and stops if a window with that key is already open.
 * Otherwise it merges the XAML templates, builds an event aggregator and a repository manager over
 * the configurations folder, and wraps them in a tree config manager. It then binds a
 * configuration to the form and shows it. ShowForm returns the dialog result, while
 * ShowFormForConfigEdit returns the edited configuration.
 */
using System;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using RenneNex.CommonControls.UI.TreeConfiguration;
using RenneNex.Common.UI;
using RenneNex.CutOpening.Mui;
using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;
using RenneNex.DataAnalytics;
using RenneNex.ElementExtentions;
using RenneNex.Wpf.Preload;
using Prism.Events;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
    public class TMainWindow2SCutOpeningShower : TMainWindow2Shower<ConfigurationTreeWindowVM>
    {
        /// <summary>
        /// The constructor passes only the window key, the same string both static methods use.
        /// </summary>
        public TMainWindow2SCutOpeningShower(Document doc, string activateConfiguration="") : 
            base("60166945-F6C8-46F0-AF09-9769F1C218A5")
        {
        }

        public static bool? ShowForm(string title, UIApplication uiApp, string helpURl)
        {
            // If a window with this key is already open, WasAlreadyOpened is true, setup is
            // skipped and the method returns null.
            TMainWindow2Shower<ConfigurationTreeWindowVM> resh = new TMainWindow2Shower<ConfigurationTreeWindowVM>("60166945-F6C8-46F0-AF09-9769F1C218A5");
            if (resh.WasAlreadyOpened == false)
            {
                ResourceDictionary rd = new ResourceDictionary();
                // Pack URI into the RenneNex.CutOpening.Structural assembly. The XAML must be built
                // into that assembly as a resource at this path. It is merged before the config
                // manager and current config are bound to the form.
                rd.Source = new Uri($"pack://application:,,,/RenneNex.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/ConfigTemplates/ConfigTemplates.xaml", UriKind.RelativeOrAbsolute);

                resh.Form.Resources.MergedDictionaries.Add(rd);
                DocumentContainer docH = new DocumentContainer(uiApp, false, true);
                // A new aggregator is made on each call and shared by the repository manager, the
                // config manager and each view model from ConstructCurrentViewModel, so their
                // events stay within this one window.
                IEventAggregator eventAggregator = new EventAggregator();
                var repositoryPath = ConfigManagerCutOpening.GetCOConfigurationsFolderPath();
                // The repository works on the folder returned by GetCOConfigurationsFolderPath and
                // gets a DefaultInterferenceConfigFactory as its factory.
                RepositoryManager<ConfigurationVM> rm = new RepositoryManagerFactory<ConfigurationVM>().ConstructRepositoryManager(eventAggregator, repositoryPath,"", new DefaultInterferenceConfigFactory(), true);

                // ConstructCurrentViewModel is passed as a delegate that wraps a ConfigurationVM
                // in a window view model.
                resh.ConfigManager = new TreeConfigMainWindowWithRepositoryManager<ConfigurationVM,ConfigurationTreeWindowVM>(
                    resh.Form, docH,rm, eventAggregator,
                    ConstructCurrentViewModel);

                #region bind current config
                resh.Form.DocHolder = docH;
                // This reads from ConfigManager, so it must run after ConfigManager is assigned
                // above.
                resh.Form.BindCurrentConfig( resh.ConfigManager.GetCurentConfigVM());
                #endregion

                resh.Form.Width = 1151d;
                resh.Form.Height = 700d;
                resh.Form.HelpUrl = helpURl;
                resh.Form.Title = title;
                
                ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(resh.Form, "CutOpeningConfigWindowSettings.xml",true,true);
                // Analytics tracking is attached only here, not in ShowFormForConfigEdit.
                DataAnalytics.GoogleAnalytics.Ga4TrackerHelper.AttachGATrakcingToWindow(resh.Form,false);
                // The nullable ShowDialog result is returned as it is.
                return resh.Form.ShowDialog();
            }

            // A caller cannot tell this null apart from a null ShowDialog result.
            return null;
        }
        
        /// <summary>
        /// Each call builds a new window view model from the shared aggregator, the document
        /// container and the given configuration.
        /// </summary>
        public static ConfigurationTreeWindowVM ConstructCurrentViewModel(IEventAggregator eventAggregator, DocumentContainer docH, ConfigurationVM currentConfig)
        {
            return new ConfigurationTreeWindowVM(eventAggregator, docH, currentConfig);
        }

        /// <summary>
        /// Returns the current configuration only when the dialog closes with true. It
        /// returns null on cancel, on a null result, or when the window is already open.
        /// </summary>
        public static ConfigurationVM ShowFormForConfigEdit(string title, UIApplication uiApp, string helpURl, ConfigurationVM initialConfig, FormState formState)
        {
            //Preload windows views. After this call opened windows will load quikly 
            Preloader.Load();
            
            TMainWindow2Shower<ConfigurationTreeWindowVM> resh = new TMainWindow2Shower<ConfigurationTreeWindowVM>("60166945-F6C8-46F0-AF09-9769F1C218A5");
            if (resh.WasAlreadyOpened == false)
            {
                ResourceDictionary rd = new ResourceDictionary();
                rd.Source = new Uri($"pack://application:,,,/RenneNex.CutOpening.Structural;component/MepOpenings/MepOpeningsConfig/ConfigTemplates/ConfigTemplates.xaml", UriKind.RelativeOrAbsolute);

                resh.Form.Resources.MergedDictionaries.Add(rd);
                DocumentContainer docH = new DocumentContainer(uiApp, false, true);
                IEventAggregator eventAggregator = new EventAggregator();
                var repositoryPath = ConfigManagerCutOpening.GetCOConfigurationsFolderPath();
                RepositoryManager<ConfigurationVM> rm = new RepositoryManagerFactory<ConfigurationVM>().ConstructRepositoryManager(eventAggregator, repositoryPath, "", new DefaultInterferenceConfigFactory(), true);

                // Unlike ShowForm, this passes formState on to the config manager.
                resh.ConfigManager = new TreeConfigMainWindowWithRepositoryManager<ConfigurationVM,ConfigurationTreeWindowVM>(
                    resh.Form, docH,rm, eventAggregator,
                    ConstructCurrentViewModel,formState);

                #region bind current config
                // DocHolder gets its own new DocumentContainer, separate from docH, which the
                // config manager and the initial view model share.
                resh.Form.DocHolder = new DocumentContainer(uiApp, false, true);
                // With a null initialConfig, the form is not bound to any configuration here.
                if (initialConfig != null)
                {
                    // The view model is built directly from initialConfig, not taken from
                    // ConfigManager.GetCurentConfigVM.
                    resh.Form.BindCurrentConfig(new ConfigurationTreeWindowVM(eventAggregator, docH, initialConfig));
                }
                #endregion

                resh.Form.Width = 1151d;
                resh.Form.Height = 700d;
                resh.Form.HelpUrl = helpURl;
                resh.Form.Title = title;
                ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(resh.Form, "CutOpeningConfigWindowSettings.xml", true, true);

                var result = resh.Form.ShowDialog();
                if (result.HasValue && result.HasValue && result.Value)
                {
                    // The configuration is read from the manager's current view model after the
                    // dialog closes, so edits made in the window are included rather than only
                    // initialConfig.
                    return resh.ConfigManager.GetCurentConfigVM().Configuration ;
                }
            }

            return null;
        }
    }
}
