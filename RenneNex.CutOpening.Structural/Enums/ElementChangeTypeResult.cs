namespace RenneNex.CutOpening.Structural.Enums;

/// <summary>
/// What updating an opening did to it.
/// </summary>
public enum ElementChangeTypeResult
{
    NotChanged,
    Changed,
    Deleted
}
