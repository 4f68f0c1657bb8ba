using System.Collections.Generic;

namespace RenneNex.Revit.Extentions.Common.Controls
{
    //Class to sort elements of the list by defaultIndex
    public class ListViewItemSorterForDefaultIndexes :
        IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass first,
            ListViewFieldsOrderListClass second)
        {
            // Ascending by default position only; current position is ignored. A null entry
            // throws.
            return first.defaultIndex.CompareTo(second.defaultIndex);
        }
    }
}
