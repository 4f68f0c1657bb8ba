using System;

namespace RenneNex.Wpf.Extensions.Attributes
{
    /// <summary>
    /// The localization code of an enum value's caption and tooltip, with the English defaults.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizationKeyAttribute : Attribute
    {
        public LocalizationKeyAttribute(string key, string defaultValue, string toolTipKey, string toolTipDefaultValue)
        {
            Key = key;
            DefaultValue = defaultValue;
            ToolTipKey = toolTipKey;
            ToolTipDefaultValue = toolTipDefaultValue;
        }

        public string Key { get; }
        public string DefaultValue { get; }
        public string ToolTipKey { get; }
        public string ToolTipDefaultValue { get; }
    }
}
