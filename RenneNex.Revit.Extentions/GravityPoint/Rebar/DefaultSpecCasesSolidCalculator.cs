/*
 * Supplies the inherited rebar mass calculator with the document's active view, passing true to
 * the base constructor.
 */
namespace RenneNex.Revit.Extentions.GravityPoint.Rebar
{
    public class DefaultSpecCasesSolidCalculator : NoSolidRebarMassBase
    {
        public DefaultSpecCasesSolidCalculator(Autodesk.Revit.DB.Document doc) : base(doc, true) { }

        protected override Autodesk.Revit.DB.View3D GetView()
        {
            // Returns null whenever the active view is not a 3D view.
            return new Autodesk.Revit.UI.UIDocument(_doc).ActiveView as Autodesk.Revit.DB.View3D;
        }
    }
}
