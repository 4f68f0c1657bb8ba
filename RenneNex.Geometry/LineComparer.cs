/*
 * Lets Revit lines be compared and hashed so they can key dictionaries and sets.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
namespace RenneNex.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // Hashes the text of both endpoints, joined start first, then end.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // Reached only when reading an endpoint throws, so it falls back to the line's own
            // hash.
            return obj.GetHashCode(); 
      }
    }
}
