namespace RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>
    /// Where the lengthening of a member's end comes from.
    /// </summary>
    public enum EndLengthenType
    {
        AutoCalculatedFromProfile,
        ExternallyLengthenedByOtherElements
    }
}
