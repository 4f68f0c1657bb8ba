using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    public class SerializedSetting
    {
        public string Key { get; set; }

        /// <summary>
        /// The value as XML.
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Settings of any serializable type, kept by key as XML so that they serialize with their
    /// owner.
    /// </summary>
    public class AdditionalSerializableSettingsBase
    {
        public List<SerializedSetting> Settings { get; set; } = new List<SerializedSetting>();

        /// <summary>
        /// Stores the value under the key, replacing what was stored there.
        /// </summary>
        public void SetSerializedSetting<T>(string key, T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            Settings.RemoveAll(s => s.Key == key);
            Settings.Add(new SerializedSetting { Key = key, Value = writer.ToString() });
        }
    }
}
