using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RenneNex.ElementExtentions
{
    /// <summary>
    /// Holds the running application and the project document that a window works on.
    /// </summary>
    public class DocumentContainer
    {
        /// <param name="useLinkedDocuments">Linked documents; none are read through this holder.</param>
        /// <param name="useActiveDocument">Takes the active document as the project document.</param>
        public DocumentContainer(UIApplication uiApp, bool useLinkedDocuments, bool useActiveDocument)
        {
            UiApp = uiApp;
            if (useActiveDocument) CurrentProjectDocument = uiApp?.ActiveUIDocument?.Document;
        }

        public UIApplication UiApp { get; }

        public Document CurrentProjectDocument { get; }
    }
}
