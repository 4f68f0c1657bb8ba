/*
 * Writes an object to an XML file and reads an object of a given type back from one, each through
 * an XmlSerializer; the two methods share no state.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RenneNex.Utilities.SerializationUtils
{
    public static class Serializer
    {
        public static void SerializeXml(object oSerializationObject, string fileName)
        {
            // The serializer is built for the object's runtime type, so a derived object is
            // written with its own members; a null object throws here.
            var serializer = new XmlSerializer(oSerializationObject.GetType());
            // StreamWriter creates the file or overwrites an existing one.
            using (var writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, oSerializationObject);
            }
        }

        /// <summary>
        /// catchExceptions turns a failed read into null; useCanDeserializeToCheck returns null for
        /// a file whose root does not fit the type instead of throwing.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string fileName, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(oSerializationClass);
                using (var reader = XmlReader.Create(fileName))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader)) return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                // Reached only with catchExceptions; otherwise the filter is false and the
                // exception, such as a missing file, propagates unchanged.
                return null;
            }
        }
    }
}
