/*
 * Adds start, mid and end points to an analyzed join item, returning them as a list or checking
 * whether a given point matches any of them.
 */
using System.Collections.Generic;
using RenneNex.Geometry;
using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    public class CustomJoinItemAnalyzedData
        : CustomJoinItemAnalyzed
    {
        public XYZ StartPoint { get; set; }
        public XYZ EndPoint { get; set; }

        public XYZ MidPoint { get; set; }

        /// <summary>
        /// Builds a new list on each call, ordered start, mid, end.
        /// </summary>
        internal IEnumerable<XYZ> GetPoints() =>
            new List<XYZ>()
            {
                StartPoint,
                MidPoint,
                EndPoint
            };

        /// <summary>
        /// Matching uses PointUtils.IsTwoPointsEqual, not reference equality.
        /// </summary>
        public bool ContainsPoint(XYZ point) =>
            PointUtils.IsTwoPointsEqual(StartPoint, point) ||
            PointUtils.IsTwoPointsEqual(MidPoint, point) ||
            PointUtils.IsTwoPointsEqual(EndPoint, point);
    }
}
