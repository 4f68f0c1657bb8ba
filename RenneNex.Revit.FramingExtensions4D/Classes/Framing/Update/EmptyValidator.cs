/*
 * Accepts every curve passed for framing, performing no checks at all.
 */
using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.Update;

public class EmptyValidator : IOpeningCurveValidator
{
    public bool IsCurveValidForFrame(Curve c)
    {
        return true;
    }
}
