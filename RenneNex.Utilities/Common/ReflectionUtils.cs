using System.Linq;
using System.Reflection;

namespace RenneNex.Utilities
{
    public static class ReflectionUtils
    {
        /// <summary>
        /// Copies the values of the base object's public read-write properties onto the derived
        /// object; the properties that only the derived class has keep their values.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase source, TDerived target) where TDerived : TBase
        {
            foreach (var property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                                  .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                property.SetValue(target, property.GetValue(source));
        }
    }
}
