/*
 * Central holder for configuration file names, Revit parameter names, rule parameter keys and
 * feature flags that other code reads by name. Most members are compile-time constants, while the
 * static fields are mutable state shared across the process, so a change made by one caller is
 * seen by every later reader.
 */
using System.Collections.Generic;

namespace RenneNex.Revit.Extentions.VB;
public class GlobalConstantsIE
{
    internal const string RulesConfigurationChangesVersion = "1.1";
    internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";
    internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

    internal const string ElementGroupingRoomNumber = "RoomNumber";
    internal const string RoomPowerParameterName = "Design Heating Load";
    internal const string ElementTypePowerParameterName = "Power";
    internal const string HostID = "HostID";
    internal const string BeamDetailType = "Beam Detail Type";
    internal const string H3 = "H3";
    internal const string ColumnDetailType = "Column Detail Type";

    internal const string DistanceTo_ParameterName = "Distance To";
    internal const string ConnectionRotation_ParameterName = "Connection Rotation";
    /// <summary>
    /// This key is public, unlike the other members, so code outside this assembly can reference
    /// it.
    /// </summary>
    public const string ConnectionType_RuleParameterName = "ConnectionType";
    internal const string ConnectionType_V_RuleParameterName = "V";

    internal const string ConnectionType_H_RuleParameterName = "H";
    internal const string ConnectionDirection_RuleParameterName = "ConnectionDirection";
    internal const string Connect2Category_RuleParameterName = "Connect2Category";

    //Intersection
    internal const string IntersectionCategory_RuleParameterName = "IntersectionCategory";
    internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";
    internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";

    /// <summary>
    /// Const values are copied into calling code at compile time, so changing either flag takes
    /// effect only after dependent code is rebuilt.
    /// </summary>
    internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;
    internal const bool AllowVerticalElementsInSplit = true;

    internal const string Rule_FieldName = "Rule";

    /// <summary>
    /// These static fields are neither const nor readonly, so any code in the assembly can reassign
    /// them at runtime.
    /// </summary>
    internal static bool ShowAdditionalParameters = true;
    internal static bool IsSmartHangers = false;
    /// <summary>
    /// The entries are literal strings rather than references to the constants above, so renaming a
    /// constant leaves this list unchanged.
    /// </summary>
    internal static List<string> SmartHangersRulesOrder = new List<string>()
    {
        "LayoutRule",
        "LayoutRuleValue",
        "Justification",
        "SEExtension",
        "SEExtensionOption",
        "Offset",
        "ConnectionType",
        "ConnectionDirection",
        "Connect2Category",
        "IntersectionCategory",
        "IntersectionFamilyType"
    };
}
