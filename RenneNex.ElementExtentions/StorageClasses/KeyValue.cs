namespace RenneNex.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A setting stored with an element: its key and its text value.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
