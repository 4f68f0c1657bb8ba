using Autodesk.Revit.UI;

namespace RenneNex.CutOpening.Structural.Services
{
    /// <summary>
    /// The Cut Opening tools' access to the running application and its project.
    /// </summary>
    public class CoBimCoreManager
    {
        public CoBimCoreManager(UIApplication uiApp)
        {
            UiApp = uiApp;
            BimParser = new BimParser(uiApp.ActiveUIDocument.Document);
        }

        public UIApplication UiApp { get; }

        public BimParser BimParser { get; }
    }
}
