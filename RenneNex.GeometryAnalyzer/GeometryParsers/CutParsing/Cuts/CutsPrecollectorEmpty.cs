/*
 * Implements ICutsPrecollector by ignoring both arguments and returning the settable Cuts list,
 * which starts empty.
 */
using System.Collections.Generic;
using RenneNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using RenneNex.GeometryAnalyzer.Models;

namespace RenneNex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = [];
        public List<CutInfo> CollectPossibleCuts( IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Returns the same list instance, so a caller that changes the result also changes
            // Cuts.
            return Cuts;
        }
    }
}
