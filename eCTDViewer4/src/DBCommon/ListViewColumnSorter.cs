/*
 * Sorts list view rows by the text of one column, ignoring case. Order None leaves the rows as they
 * are; ListViewApi.ColumnClick switches the column and flips the order.
 */
using System.Collections;
using System.Windows.Forms;

namespace eCTDViewer4.DBCommon
{
    public class ListViewColumnSorter : IComparer
    {
        private readonly CaseInsensitiveComparer comparer = new CaseInsensitiveComparer();

        public int SortColumn { get; set; } = 0;
        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
            {
                return 0;
            }
            int result = comparer.Compare(GetText((ListViewItem)x), GetText((ListViewItem)y));
            return Order == SortOrder.Ascending ? result : -result;
        }

        private string GetText(ListViewItem item)
        {
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : string.Empty;
        }
    }
}
