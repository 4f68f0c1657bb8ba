/*
 * Holds a Revit Dimension and an IndependentTag together so both can be passed or returned as one
 * value.
 */
using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Autodesk.Revit.DB.Dimension Dimension { get; set; }
        public Autodesk.Revit.DB.IndependentTag Tag { get; set; }

        /// <summary>
        /// Stores both arguments as given, with no null checks, and either property can be
        /// reassigned later.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }

    }
}
