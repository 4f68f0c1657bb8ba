namespace RenneNex.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A named rule parameter with its value as text.
    /// </summary>
    public class RuleParameterExtended
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
