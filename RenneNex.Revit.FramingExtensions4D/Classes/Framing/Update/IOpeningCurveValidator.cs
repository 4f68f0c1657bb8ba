using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.Update;

/// <summary>
/// Decides whether an opening's curve gets framing.
/// </summary>
public interface IOpeningCurveValidator
{
    bool IsCurveValidForFrame(Curve c);
}
