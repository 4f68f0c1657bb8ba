namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    /// <summary>
    /// Base of the analysed items of a custom join.
    /// </summary>
    public class CustomJoinItemAnalyzed
    {
    }
}
