// Plays Revit's part for the add-in: a stand-in application whose document holds a few walls,
// ducts and pipes, the command named on the command line, and the message loop while a modeless
// window of the command is open.
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RenneNex.CutOpening.Structural.Commands;

namespace RevitHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // With no argument, the host runs ReadInterferenceCheckDataCommand.
            string name = args.FirstOrDefault() ?? nameof(ReadInterferenceCheckDataCommand);
            var assembly = typeof(ReaderShowManger).Assembly;
            // Looks the name up first as written, then inside the namespace of ReaderShowManger.
            // Either a full type name or a short name such as ReadInterferenceCheckDataCommand is
            // accepted.
            var commandType = assembly.GetType(name) ?? assembly.GetType(typeof(ReaderShowManger).Namespace + "." + name);
            if (commandType == null || !typeof(IExternalCommand).IsAssignableFrom(commandType))
            {
                Console.Error.WriteLine("No external command named " + name);
                // Exit code 2 means no such command was found, 1 means the command ran without
                // succeeding, and 0 means it succeeded.
                return 2;
            }

            var document = new Document { Title = "Example" };
            // Seven elements in four categories. The two pipes share the type Standard, so the
            // command meets a repeated type name.
            foreach (var (category, type) in new[]
                     {
                         ("Walls", "Generic - 200mm"), ("Walls", "Generic - 300mm"), ("Floors", "Generic 150mm"),
                         ("Ducts", "Rectangular Duct"), ("Ducts", "Round Duct"), ("Pipes", "Standard"), ("Pipes", "Standard")
                     })
                document.Add(new Element { Category = new Category(category), Name = type });
            var application = new UIApplication(document);

            string message = string.Empty;
            var command = (IExternalCommand)Activator.CreateInstance(commandType);
            var result = command.Execute(new ExternalCommandData(application), ref message, new ElementSet());
            Console.WriteLine($"{commandType.Name}: {result} {message}");

            // A modeless window left open by the command would vanish when Main returned and the
            // process ended, so the message loop runs until the forms close.
            if (Application.OpenForms.Count > 0)
            {
                // When a form closes and no other form is open, its handler ends the loop.
                foreach (Form form in Application.OpenForms)
                    form.FormClosed += (sender, e) => { if (Application.OpenForms.Count == 0) Application.ExitThread(); };
                Application.Run();
            }
            return result == Result.Succeeded ? 0 : 1;
        }
    }
}
