// Stand-in for the DevExpress grid column collection (ColumnView.Columns).
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// The columns of a view, by position or by field name (null when no column has it).
    /// </summary>
    public class GridColumnCollection
    {
        #region Fields
        private readonly ColumnView _view;
        internal readonly List<GridColumn> _list = new List<GridColumn>();
        #endregion

        #region Constructors
        internal GridColumnCollection(ColumnView view)
        {
            _view = view;
        }
        #endregion

        #region Properties
        public GridColumn this[string fieldName]
        {
            get { return _list.Find(delegate(GridColumn column) { return column.FieldName == fieldName; }); }
        }

        public GridColumn this[int index] => _list[index];

        public int Count => _list.Count;
        #endregion

        #region Methods
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                column._view = _view;
                _list.Add(column);
            }
            _view.OnColumnsChanged();
        }
        #endregion
    }
}
