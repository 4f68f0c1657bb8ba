/*
 * Holds one plate end as a cut plane and a lengthen type, which defaults to auto-calculated from
 * the profile, plus optional serializable settings created on first use.
 */
using Autodesk.Revit.DB;

using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.Opening;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter
{
    public class EndLengthen
    {
        /// <summary>
        /// CutPlane
        /// </summary>
        public readonly Plane Plane;
        public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            this.Plane = plane;
            this.LengthenType = lengthenType;
        }
        public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
        {
            this.Plane = Plane.CreateByNormalAndOrigin(normal, origin);
            this.LengthenType = lengthenType;
        }

        public EndLengthenType LengthenType;
        /// <summary>
        /// Returns a new instance whose plane is moved along normal by distance times normal's
        /// length and is marked as lengthened by other elements; e.g. origin (0,0,0), normal
        /// (1,0,0), distance 2 gives a plane through (2,0,0).
        /// </summary>
        public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
        {
            return new EndLengthen(normal, origin + normal * distance, EndLengthenType.ExternallyLengthenedByOtherElements);
        }


        public AdditionalSerializableSettingsBase Settings { get; set; }
        public void SetSetting<T>(string key, T value)
        {
            // Settings starts null, so the first call creates the container before storing the
            // value.
            if (Settings == null) { Settings = new AdditionalSerializableSettingsBase(); }
            Settings.SetSerializedSetting(key, value);
        }
    }
}
