// Stand-in for the Revit API's UI side (Autodesk.Revit.UI, ApplicationServices): the add-in's host.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private IDictionary<string, string> _libraryPaths = new Dictionary<string, string>();
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);
        public void SetLibraryPaths(IDictionary<string, string> paths) { _libraryPaths = new Dictionary<string, string>(paths); }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ApplicationServices.ControlledApplication ControlledApplication { get; } = new ApplicationServices.ControlledApplication();
    }

    public class UIDocument
    {
        public UIDocument(Document document) { Document = document; }
        public Document Document { get; }
        public View ActiveView => Document.ActiveView;
        public Selection.Selection Selection { get; } = new Selection.Selection();
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    /// <summary>Raise runs the handler at once with the running application.</summary>
    public class ExternalEvent
    {
        private readonly IExternalEventHandler _handler;
        private ExternalEvent(IExternalEventHandler handler) { _handler = handler; }
        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);
        /// <summary>
        /// Revit instead queues the call until it is idle, and its Raise returns an
        /// ExternalEventRequest.
        /// </summary>
        public void Raise() => _handler.Execute(UIApplication.Current);
        public void Dispose() { }
    }

    public enum TaskDialogResult { None, Ok, Cancel, Yes, No, Close }

    /// <summary>Writes the dialog's text to the console instead of showing it.</summary>
    public class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
            // This is always Close here, while Revit returns the button the user pressed.
            return TaskDialogResult.Close;
        }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        public UIApplication(Document document) { ActiveUIDocument = new UIDocument(document); Current = this; }
        internal static UIApplication Current { get; private set; }
        public UIDocument ActiveUIDocument { get; }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded, Failed, Cancelled }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    /// <summary>What Revit calls when the command named in the add-in manifest is run.</summary>
    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual, ReadOnly }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        /// <summary>
        /// The mode is ignored here, while Revit reads it to decide how the command may use
        /// transactions.
        /// </summary>
        public TransactionAttribute(TransactionMode mode) { }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection
    {
        private ICollection<ElementId> _ids = new List<ElementId>();
        public ICollection<ElementId> GetElementIds() => new List<ElementId>(_ids);
        public void SetElementIds(ICollection<ElementId> ids) { _ids = new List<ElementId>(ids); }
    }
}
