using System;
using Autodesk.Revit.UI;

namespace RenneNex.Common.Excecutors.Implementations
{
    /// <summary>
    /// Runs work that needs the Revit application, handing it the application it was made with.
    /// </summary>
    public class ActionExecutor
    {
        private readonly UIApplication _uiApp;

        public ActionExecutor(UIApplication uiApp)
        {
            _uiApp = uiApp;
        }

        public void Execute(Action<UIApplication> action)
        {
            action(_uiApp);
        }
    }
}
