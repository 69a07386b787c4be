// Stand-in for DevExpress.XtraGrid.Columns FilterItem: an entry of a column's filter list.
namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// An entry of a column filter list. Choosing it filters the column: on its Value (a cell
    /// value), on a ColumnFilterInfo Value, or, for the built-in (All), Blanks and Non blanks
    /// entries, on their own filter; those entries hold a FilterItem whose Value is their index
    /// in the list.
    /// </summary>
    public class FilterItem
    {
        #region Fields
        private readonly string _text;
        /// <summary>
        /// Filter of a built-in entry in DataColumn expression syntax; empty clears the filter.
        /// </summary>
        internal string _expression;
        #endregion

        #region Constructors
        public FilterItem(string text, object value)
        {
            _text = text;
            Value = value;
        }
        #endregion

        #region Properties
        public string Text => _text;

        public object Value { get; }
        #endregion

        #region Methods
        public override string ToString()
        {
            return _text;
        }
        #endregion
    }
}
