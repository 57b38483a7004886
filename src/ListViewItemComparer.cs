/*
 * Orders ListView rows by the text of one column. Cells compare as numbers when both parse as
 * long, and otherwise with culture-aware string comparison. The result is negated for descending
 * order, and None treats all rows as equal.
 */
using System.Collections;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// リストビューの列による並び替え(両方が数値なら数値として比較)
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private readonly int _column;
        private readonly SortOrder _order;

        public ListViewItemComparer(int column, SortOrder order)
        {
            _column = column;
            _order = order;
        }

        public int Compare(object x, object y)
        {
            if (_order == SortOrder.None)
            {
                return 0;
            }
            string textX = ((ListViewItem)x).SubItems[_column].Text;
            string textY = ((ListViewItem)y).SubItems[_column].Text;
            long numX, numY;
            // Example: 9 and 10 compare as numbers, so 9 comes first; 9 and 10a compare as text,
            // so 10a comes first.
            int result = (long.TryParse(textX, out numX) && long.TryParse(textY, out numY))
                ? numX.CompareTo(numY)
                : string.Compare(textX, textY);
            return _order == SortOrder.Descending ? -result : result;
        }
    }
}
