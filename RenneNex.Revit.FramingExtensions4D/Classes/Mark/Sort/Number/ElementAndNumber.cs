/*
 * Pairs a Revit element, which may be null, with its number as text.
 */
using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Mark.Sort.Number;

public class ElementAndNumber
{
    public Element? Element { get; set; }

    public string Number { get; set; }

    public int NumberInt { get; set; }


    public ElementAndNumber(Element? element, string number)
    {
        Element = element;
        Number = number;
    }

    /// <summary>
    /// Fills both forms, so 7 gives "7" and 7, while the string constructor leaves NumberInt at 0.
    /// </summary>
    public ElementAndNumber(Element? element, int number) : this(element, number.ToString())
    {
        NumberInt = number;
    }
}
