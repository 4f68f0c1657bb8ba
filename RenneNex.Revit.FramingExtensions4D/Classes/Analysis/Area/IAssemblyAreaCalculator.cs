/*
 * Computes a double result for a Revit assembly and decides which elements qualify for the
 * calculation.
 */
using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Analysis.Area;

public interface IAssemblyAreaCalculator
{
    double Calculate(AssemblyInstance assembly);

    bool IsValidElementForCalculation(Element element);
}
