/*
 * Holds two settable options: a framing tool kind (wood or steel) and a library path string.
 */
namespace RenneNex.Revit.FramingExtensions4D
{
    public class DevConfig
    {
        public FramingToolType FramingType { get; set; }
        public string LibraryPath { get; set; }

        public enum FramingToolType
        {
            wood,steel
        }
    }
}
