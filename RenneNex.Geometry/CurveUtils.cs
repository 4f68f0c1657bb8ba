using Autodesk.Revit.DB;

namespace RenneNex.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// 0 gives the start point, 1 the end point.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
