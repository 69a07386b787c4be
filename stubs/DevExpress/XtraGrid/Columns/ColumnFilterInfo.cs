// Stand-in for DevExpress.XtraGrid.Columns ColumnFilterInfo: a filter to put on a column.
namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A column filter carried by a filter list entry: Blanks keeps empty cells; Custom keeps the
    /// rows matching filterString, written in DataColumn expression syntax ("[Value]&lt;&gt; ''").
    /// </summary>
    public class ColumnFilterInfo
    {
        #region Fields
        internal readonly ColumnFilterType _type;
        internal readonly object _value;
        internal readonly string _filterString;
        #endregion

        #region Constructors
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString, string displayText)
            : this(type, value, filterString)
        {
        }

        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString)
        {
            _type = type;
            _value = value;
            _filterString = filterString;
        }
        #endregion
    }
}
