using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RenneNex.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// Observable collection that can be filled with a collection initializer or from a sequence.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public ObservableCollectionEx()
        {
        }

        public ObservableCollectionEx(IEnumerable<T> items) : base(items)
        {
        }
    }
}
