using System;
using System.Collections.Generic;
using RenneNex.CutOpening.Structural.Models.Collections;
using RenneNex.CutOpening.Structural.Models.Pair;
using RenneNex.CutOpening.Structural.Services;

namespace RenneNex.CutOpening.Structural.MepOpenings.BuisnessLogic.PairsParsing
{
    /// <summary>
    /// Makes the read pairs of the model data from a report's pairs: each gets its project
    /// elements and a guid of its own; a pair naming an element the project lacks is left out.
    /// </summary>
    public class NewPairsParser
    {
        private readonly CoBimCoreManager _core;

        public NewPairsParser(CoBimCoreManager core)
        {
            _core = core;
        }

        public CutOpeningModelData Parse(List<ElementPair> reportPairs)
        {
            var pairs = new List<ElementPair>(reportPairs);
            _core.BimParser.CollectElementsForElementPairs(pairs, true);
            foreach (var pair in pairs) pair.PairGuid = Guid.NewGuid().ToString();
            return new CutOpeningModelData { ReadPairs = pairs };
        }
    }
}
