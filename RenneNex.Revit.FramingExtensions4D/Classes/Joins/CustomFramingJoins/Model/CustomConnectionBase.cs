namespace RenneNex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// Base of the custom framing connections.
    /// </summary>
    public class CustomConnectionBase
    {
    }
}
