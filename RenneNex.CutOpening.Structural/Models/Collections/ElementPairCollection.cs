using System.Collections.Generic;
using RenneNex.CutOpening.Structural.Models.Pair;

namespace RenneNex.CutOpening.Structural.Models.Collections
{
    /// <summary>
    /// The pairs of a table as written to XML.
    /// </summary>
    public class ElementPairCollection
    {
        public ElementPairCollection()
        {
        }

        public ElementPairCollection(List<ElementPair> pairs)
        {
            Pairs = pairs;
        }

        public List<ElementPair> Pairs { get; set; } = new List<ElementPair>();
    }

    /// <summary>
    /// The pairs the reader window shows: pairs whose openings were inserted before, and pairs
    /// read from an interference report.
    /// </summary>
    public class CutOpeningModelData
    {
        public List<ElementPair> InsertedPairs { get; set; } = new List<ElementPair>();
        public List<ElementPair> ReadPairs { get; set; } = new List<ElementPair>();
    }
}
