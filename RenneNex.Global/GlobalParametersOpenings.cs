/*
 * Names the extra columns of the opening tables and the legend colours for the two ways an opening
 * is sized: by an offset, or by a defined width and height.
 */
using System.Collections.Generic;
using System.Drawing;

namespace RenneNex.Global
{
    /// <summary>
    /// Column names and colours of the opening tables.
    /// </summary>
    public static class GlobalParametersOpenings
    {
        public const string ColumnNamePairGuid = "PairGuid";
        public const string ColumnNameOffset = "Offset";
        public const string ColumnNameWidth = "Width";
        public const string ColumnNameHeight = "Height";
        public const string LegendByOffset = "Size by offset";
        public const string LegendDefinedSize = "Defined size";

        /// <summary>
        /// Colours of the cutting-element rows by how their opening is sized.
        /// </summary>
        public static Dictionary<string, Color> LegendColorValues()
        {
            // Builds a new dictionary on each call, so a caller that adds entries changes only its
            // own copy.
            return new Dictionary<string, Color>
            {
                { LegendByOffset, Color.PaleGreen },
                { LegendDefinedSize, Color.LightSkyBlue }
            };
        }

        /// <summary>
        /// Columns for an opening sized by offset. AdditionalHtmlOpeningColumns returns this list
        /// and the defined-size list together, in that order.
        /// </summary>
        public static List<string> AdditionalHtmlOpeningColumnsByOffset()
        {
            return new List<string> { ColumnNameOffset };
        }

        public static List<string> AdditionalHtmlOpeningColumnsDefinedSize()
        {
            return new List<string> { ColumnNameWidth, ColumnNameHeight };
        }

        public static List<string> AdditionalHtmlOpeningColumns()
        {
            return new List<string> { ColumnNameOffset, ColumnNameWidth, ColumnNameHeight };
        }
    }
}
