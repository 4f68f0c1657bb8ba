using Autodesk.Revit.DB;

namespace RenneNex.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Start with start and end with end, within Revit's tolerance; a reversed line is another
        /// line.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
                && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
        }
    }
}
