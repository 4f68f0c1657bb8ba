/*
 * A read-only value of type T, read through Value.
 */
namespace RenneNex.Revit.ExcelReader.ViewModels
{
    public interface IArgument<T>
    {
        T Value { get; }
    }
}
