using System.Xml.Serialization;
using Autodesk.Revit.DB;

namespace RenneNex.CutOpening.Structural.Models.CuttingElements
{
    /// <summary>
    /// One element of an interference pair as the report names it; Element is the project's
    /// element, once collected.
    /// </summary>
    [XmlInclude(typeof(CuttingElement))]
    [XmlInclude(typeof(CombinedCuttingElement))]
    public class PairElement
    {
        public int Id { get; set; }
        public string Category { get; set; }
        public string Family { get; set; }
        public string Type { get; set; }

        [XmlIgnore]
        public Element Element { get; set; }
    }

    /// <summary>
    /// The MEP element of a pair, which cuts the opening into the other (host) element.
    /// </summary>
    public class CuttingElement : PairElement
    {
    }

    /// <summary>
    /// Several MEP elements that share one opening; Id is the first of them.
    /// </summary>
    public class CombinedCuttingElement : CuttingElement
    {
        public int[] CombinedIds { get; set; }
    }
}
