using System.Collections;
using System.Windows.Forms;

namespace AlteTia
{
    /// <summary>
    /// Compares two ListViewItems by the text of one column, case-insensitively, in the given
    /// order. With SortOrder.None every pair compares equal.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private CaseInsensitiveComparer ObjectCompare = new CaseInsensitiveComparer();

        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
        }

        /// <summary>
        /// Index of the column whose text is compared.
        /// </summary>
        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            int compareResult = ObjectCompare.Compare(itemX.SubItems[SortColumn].Text, itemY.SubItems[SortColumn].Text);
            if (Order == SortOrder.Ascending)
            {
                return compareResult;
            }
            if (Order == SortOrder.Descending)
            {
                return -compareResult;
            }
            return 0;
        }
    }
}
