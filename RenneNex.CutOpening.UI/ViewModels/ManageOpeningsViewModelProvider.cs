using Autodesk.Revit.UI;
using RenneNex.CutOpening.UI.Views;

namespace RenneNex.CutOpening.UI.ViewModels
{
    /// <summary>
    /// Builds the view model of a Manage openings window for the running application.
    /// </summary>
    public class ManageOpeningsViewModelProvider
    {
        private readonly UIApplication _uiApp;

        public ManageOpeningsViewModelProvider(UIApplication uiApp)
        {
            _uiApp = uiApp;
        }

        public ManageOpeningsViewModel Provide(ManageOpeningsMainView window)
        {
            return new ManageOpeningsViewModel(_uiApp.ActiveUIDocument, window.DoUpdate);
        }
    }
}
