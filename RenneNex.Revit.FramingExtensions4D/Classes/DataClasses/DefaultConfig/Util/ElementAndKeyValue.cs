/*
 * Pairs a Revit Element with a KeyValue so both can be passed around as one mutable object.
 */
using RenneNex.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue
{
    public Element Element;
    public KeyValue KeyValue;
    /// <summary>
    /// Stores both arguments exactly as given, without null checks.
    /// </summary>
    public ElementAndKeyValue(Element element, KeyValue keyValue)
    {
        Element = element;
        KeyValue = keyValue;
    }
}
