using RenneNex.CutOpening.Domain.Enums;
using RenneNex.CutOpening.Structural.Models.CuttingElements;

namespace RenneNex.CutOpening.Structural.Models.Pair
{
    /// <summary>
    /// An interference of an MEP element with a host element, with the size of the opening that
    /// it needs.
    /// </summary>
    public class ElementPair
    {
        public string PairGuid { get; set; }
        public PairElement HostElement { get; set; }
        public CuttingElement CuttingElement { get; set; }
        public OpeningSizeType OpeningDimensionsType { get; set; }
        public double Offset { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
