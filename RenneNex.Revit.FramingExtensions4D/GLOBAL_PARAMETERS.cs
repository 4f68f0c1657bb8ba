namespace RenneNex.Revit.FramingExtensions4D
{
    /// <summary>
    /// Session-wide state of the framing tools.
    /// </summary>
    public static class GLOBAL_PARAMETERS
    {
        /// <summary>
        /// True while the tools work on trusses.
        /// </summary>
        public static bool IsTruss { get; set; }
    }
}
