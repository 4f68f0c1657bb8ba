using System.Collections.Generic;
using Autodesk.Revit.DB;
using RenneNex.CutOpening.Structural.Models.CuttingElements;
using RenneNex.CutOpening.Structural.Models.Pair;

namespace RenneNex.CutOpening.Structural.Services
{
    /// <summary>
    /// Finds the project's elements for what reports and saved pairs name by id.
    /// </summary>
    public class BimParser
    {
        public BimParser(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public Element GetElement(int id) => Document.GetElement(new ElementId(id));

        /// <summary>
        /// Gives each pair element its project element; with removeMissing a pair whose host or
        /// cutting element the project lacks is taken out, else it stays without one.
        /// </summary>
        public void CollectElementsForElementPairs(List<ElementPair> pairs, bool removeMissing)
        {
            foreach (var pair in pairs)
            {
                Collect(pair.HostElement);
                Collect(pair.CuttingElement);
            }
            if (removeMissing) pairs.RemoveAll(p => p.HostElement?.Element == null || p.CuttingElement?.Element == null);
        }

        private void Collect(PairElement pairElement)
        {
            if (pairElement != null) pairElement.Element = GetElement(pairElement.Id);
        }
    }
}
