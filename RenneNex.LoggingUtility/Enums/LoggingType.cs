using System.ComponentModel;

namespace RenneNex.LoggingUtility.Enums;

/// <summary>
/// Enumeration of types of logging
/// </summary>
public enum LoggingType
{
    /// <summary>
    /// Empty is the default value; reordering members renumbers the rest.
    /// </summary>
    [Description("EMPTY")]
    Empty = 0,
    [Description("DEBUG")]
    Debug,
    [Description("ERROR")]
    Error,
    [Description("SOFT ERROR")]
    SoftError,
    [Description("HARD ERROR")]
    HardError,
}
