using Autodesk.Revit.DB;

namespace RenneNex.Geometry
{
    public static class PointUtils
    {
        /// <summary>
        /// Equal within Revit's tolerance; a null point equals only null.
        /// </summary>
        public static bool IsTwoPointsEqual(XYZ first, XYZ second)
        {
            if (first == null || second == null) return first == null && second == null;
            return first.IsAlmostEqualTo(second);
        }
    }
}
