namespace RenneNex.Revit.Extentions.GravityPoint.Rebar
{
    /// <summary>
    /// Base of the rebar mass calculators for rebar that has no solid; the view to work in is
    /// chosen by the derived class.
    /// </summary>
    public abstract class NoSolidRebarMassBase
    {
        protected readonly Autodesk.Revit.DB.Document _doc;
        protected readonly bool _useView;

        protected NoSolidRebarMassBase(Autodesk.Revit.DB.Document doc, bool useView)
        {
            _doc = doc;
            _useView = useView;
        }

        protected abstract Autodesk.Revit.DB.View3D GetView();
    }
}
