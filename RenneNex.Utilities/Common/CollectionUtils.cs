/*
 * An extension that treats a null sequence like an empty one. Any stops at the first item, so the
 * whole sequence is not enumerated.
 */
using System.Collections.Generic;
using System.Linq;

namespace RenneNex.Utilities
{
    public static class CollectionUtils
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }
    }
}
