// Stand-in for DevExpress.XtraGrid.Columns GridColumn: a column of a grid view, a component.
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A view column: shows the data field FieldName (or, when UnboundType is set, values given by
    /// the view's CustomUnboundColumnData) under Caption, at VisibleIndex when Visible, edited with
    /// ColumnEdit. Changes are shown at once.
    /// </summary>
    public class GridColumn : Component
    {
        #region Fields
        internal ColumnView _view;
        /// <summary>
        /// Active filter in DataColumn expression syntax over the view's field names; null when none.
        /// </summary>
        internal string _filter;
        internal int _visibleIndex = -1;
        internal int _width = 75;
        private string _caption;
        private string _fieldName;
        private RepositoryItem _columnEdit;
        private ColumnFilterMode _filterMode;
        #endregion

        #region Constructors
        public GridColumn()
        {
        }
        #endregion

        #region Properties
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Changed(); }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; Changed(); }
        }

        public string Name { get; set; }

        /// <summary>
        /// Showing a column without a VisibleIndex puts it after the visible ones.
        /// </summary>
        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value != Visible)
                {
                    _visibleIndex = value ? (_view == null ? 0 : _view.NextVisibleIndex()) : -1;
                    Changed();
                }
            }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value < 0 ? -1 : value; Changed(); }
        }

        /// <summary>
        /// Width in pixels; the view shares its width among the visible columns in proportion.
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; Changed(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Changed(); }
        }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public ColumnFilterMode FilterMode
        {
            get { return _filterMode; }
            set
            {
                _filterMode = value;
                if (_filter != null && _view != null)
                {
                    _view.SetColumnFilter(this, null);
                }
            }
        }

        public ColumnSortMode SortMode { get; set; }

        public UnboundColumnType UnboundType { get; set; }

        /// <summary>
        /// Position in the view's Columns.
        /// </summary>
        public int ColumnHandle => _view == null ? -1 : _view.Columns._list.IndexOf(this);

        public ColumnView View => _view;
        #endregion

        #region Internal
        internal bool IsUnbound => UnboundType != 0;

        internal string DisplayCaption => string.IsNullOrEmpty(_caption) ? _fieldName : _caption;

        private void Changed()
        {
            _view?.OnColumnsChanged();
        }
        #endregion
    }
}
