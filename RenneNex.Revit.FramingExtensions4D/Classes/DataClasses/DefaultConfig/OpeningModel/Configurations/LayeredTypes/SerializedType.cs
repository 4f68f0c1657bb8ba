namespace RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A framing type as a saved configuration keeps it.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
