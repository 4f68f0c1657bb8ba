/*
 * Bundles a ListViewItem with its current position, default position and a check flag, so a list
 * row can be moved and later restored.
 */
using System.Windows.Forms;

namespace RenneNex.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsOrderListClass
    {
        public ListViewItem clone;
        public int currentIndex;
        /// <summary>
        /// Key that ListViewItemSorterForDefaultIndexes orders by.
        /// </summary>
        public int defaultIndex;
        public bool check;

        public ListViewFieldsOrderListClass(ListViewItem clone, int currentIndex, int defaultIndex, bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }
}
