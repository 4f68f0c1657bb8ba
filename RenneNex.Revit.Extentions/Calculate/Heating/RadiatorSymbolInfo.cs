/*
 * Bundles a Revit family symbol with power and length numbers in public fields, and gives them a
 * semicolon-separated text form.
 */
using Autodesk.Revit.DB;

namespace RenneNex.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        /// <summary>
        /// Reads symbol.Id, so symbol must be non-null when this is called.
        /// </summary>
        public override string ToString() { return "symbolId=" + symbol.Id + ";Power=" + Power + ";Length=" + Length; }
    }
}
