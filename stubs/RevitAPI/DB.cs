// Stand-in for the Revit API (Autodesk.Revit.DB): Revit itself is a CAD host that is not rebuilt.
// Only the members the project calls; geometry and the element store do real work.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public bool Equals(ElementId other) => other is object && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString(CultureInfo.InvariantCulture);
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class XYZ
    {
        public static readonly XYZ Zero = new XYZ(0, 0, 0);
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
        public XYZ Normalize() { var l = GetLength(); return new XYZ(X / l, Y / l, Z / l); }
        public double DistanceTo(XYZ o) => (this - o).GetLength();
        public bool IsAlmostEqualTo(XYZ o) => IsAlmostEqualTo(o, 1e-9);
        public bool IsAlmostEqualTo(XYZ o, double tolerance) => DistanceTo(o) <= tolerance;
        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator *(XYZ a, double d) => new XYZ(a.X * d, a.Y * d, a.Z * d);
        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public abstract class Curve
    {
        protected XYZ[] EndPoints = new XYZ[2];
        public XYZ GetEndPoint(int index) => EndPoints[index];
    }

    public class Line : Curve
    {
        public static Line CreateBound(XYZ start, XYZ end)
        {
            if (start.IsAlmostEqualTo(end, 0.00256))
                throw new ArgumentException("Curve length is too small for Revit's tolerance.");
            var line = new Line();
            line.EndPoints = new[] { start, end };
            return line;
        }
    }

    public class Element
    {
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public Document Document { get; internal set; }
        public string Name { get; set; } = string.Empty;
        public Category Category { get; set; }
    }

    public class Category
    {
        public Category(string name) { Name = name; }
        public string Name { get; }
    }

    public class View : Element { }
    public class View3D : View { }
    public class FamilySymbol : Element { }

    /// <summary>Holds elements by id; new elements get the next free id.</summary>
    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private int _nextId = 1000;
        public string Title { get; set; } = "Project1";
        public View ActiveView { get; set; }

        /// <summary>
        /// Revit's Document has no public constructor and no public Add; in this stub, elements get
        /// ids from 1000 upward in the order they are added.
        /// </summary>
        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(_nextId++);
            element.Document = this;
            _elements[element.Id] = element;
            return element;
        }

        public Element GetElement(ElementId id) =>
            id != null && _elements.TryGetValue(id, out var element) ? element : null;

        public IEnumerable<Element> Elements => _elements.Values;
    }
}

namespace Autodesk.Revit.DB
{
    public class ElementSet : List<Element> { }
}

namespace Autodesk.Revit.DB
{
    /// <summary>An opening cut into its host element.</summary>
    public class Opening : Element
    {
        public Element Host { get; set; }
    }

    /// <summary>Finds the document's elements of a class.</summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;
        public FilteredElementCollector(Document document) { _elements = document.Elements; }
        public FilteredElementCollector OfClass(Type type) { _elements = _elements.Where(type.IsInstanceOfType).ToList(); return this; }
        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Autodesk.Revit.DB
{
    public class Plane
    {
        private Plane(XYZ normal, XYZ origin) { Normal = normal.Normalize(); Origin = origin; }
        public XYZ Normal { get; }
        public XYZ Origin { get; }
        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);
    }

    public class AssemblyInstance : Element { }
    public class Dimension : Element { }
    public class IndependentTag : Element { }
}
