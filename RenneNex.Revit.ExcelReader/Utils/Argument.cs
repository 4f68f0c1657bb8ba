/*
 * Holds one value fixed at construction and exposes it only through an IArgument<T> reference.
 */
using RenneNex.Revit.ExcelReader.ViewModels;

namespace RenneNex.Revit.ExcelReader.Utils
{    
    internal class Argument<T> : IArgument<T>
    {
        T _value;

        public Argument(T value)
        {
            _value = value;
        }

        T IArgument<T>.Value { get { return _value; } }
    }
}
