/*
 * Contract for a calculation that takes no arguments, so implementers must hold their own inputs.
 */
namespace RenneNex.Revit.FramingExtensions4D.Classes.Analysis.Area;

public interface ICalculator
{
    double Calculate();
}
