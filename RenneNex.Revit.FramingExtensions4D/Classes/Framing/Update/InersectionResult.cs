/*
 * Carries a Revit XYZ point together with one boolean flag, both assigned by the constructor into
 * public fields.
 */
using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.Update;

public class InersectionResult
{
    public XYZ Point;
    /// <summary>
    /// Public and writable, so callers can change it after construction.
    /// </summary>
    public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;

    public InersectionResult(XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes)
    {
        Point = point;
        DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes =
            doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
    }
}
