// Stand-in for DevExpress.XtraGrid.Views.Base ColumnView: rows and columns of a view over the grid's data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view with columns over the grid's DataSource (a DataView, a DataTable or any IList).
    /// Rows are addressed by row handle: 0 to DataRowCount - 1 in display order (after filtering
    /// and sorting, which the view does itself and never in the data source) and a special handle
    /// for the new-item row. Edits of the focused row are held in the row (IEditableObject) until
    /// the row is validated and committed, as a DataRowView does.
    /// </summary>
    public partial class ColumnView : BaseView
    {
        #region Fields
        /// <summary>
        /// Handle of the new-item row.
        /// </summary>
        internal const int NewRowHandle = -2147483647;

        /// <summary>
        /// Handle of no row.
        /// </summary>
        internal const int InvalidHandle = int.MinValue;

        private readonly GridColumnCollection _columns;
        internal readonly GridOptionsView _optionsView;
        internal readonly GridOptionsBehavior _optionsBehavior = new GridOptionsBehavior();
        internal readonly GridOptionsCustomization _optionsCustomization = new GridOptionsCustomization();
        internal readonly GridOptionsSelection _optionsSelection = new GridOptionsSelection();
        internal readonly GridOptionsNavigation _optionsNavigation = new GridOptionsNavigation();
        internal string _newItemRowText;
        internal int _rowHeight;

        private IList _list;
        private IBindingList _bindingList;
        private PropertyDescriptorCollection _properties;
        /// <summary>
        /// Data source index of each row, by row handle.
        /// </summary>
        private readonly List<int> _rows = new List<int>();
        /// <summary>
        /// Item started by AddNewRow and not committed yet; it is shown in the new-item row.
        /// </summary>
        private object _newItem;
        private bool _addingNew;
        /// <summary>
        /// The focused row holds posted values that are not committed yet.
        /// </summary>
        private bool _rowModified;
        private int _focusedHandle = InvalidHandle;
        private GridColumn _focusedColumn;
        private int _dataUpdateCount;
        private GridColumn _sortColumn;
        private bool _sortDescending;
        private string _rowError;
        private readonly Dictionary<GridColumn, string> _cellErrors = new Dictionary<GridColumn, string>();
        #endregion

        #region Events
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>
        /// Raised when the value in a cell editor changes, while the cell still holds the old value.
        /// </summary>
        public event CellValueChangedEventHandler CellValueChanging;

        /// <summary>
        /// Raised after a value was written to a cell (editor post, SetRowCellValue).
        /// </summary>
        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>
        /// Raised before an edited or new row is committed (focus leaves it, UpdateCurrentRow).
        /// </summary>
        public event ValidateRowEventHandler ValidateRow;

        public event RowObjectEventHandler RowUpdated;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Raised when a cell editor is about to open, to choose the editor for that one cell.
        /// </summary>
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public event EventHandler ShownEditor;

        public event EventHandler HiddenEditor;

        /// <summary>
        /// Raised before an edited value is posted to its cell.
        /// </summary>
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        public event EventHandler ColumnFilterChanged;

        /// <summary>
        /// Raised with the entries of a column's filter list before it drops down.
        /// </summary>
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
        #endregion

        #region Constructors
        internal ColumnView()
        {
            _columns = new GridColumnCollection(this);
            _optionsView = new GridOptionsView(this);
        }
        #endregion

        #region Properties
        public GridColumnCollection Columns => _columns;

        /// <summary>
        /// Number of data rows shown (after filtering).
        /// </summary>
        public int RowCount => _rows.Count;

        public int DataRowCount => _rows.Count;

        /// <summary>
        /// Setting it commits the row that had focus; an invalid handle is ignored.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return _focusedHandle; }
            set { FocusCell(value, null); }
        }

        public GridColumn FocusedColumn
        {
            get { return _focusedColumn != null && _focusedColumn.Visible ? _focusedColumn : FirstVisibleColumn; }
            set { FocusCell(_focusedHandle, value); }
        }
        #endregion

        #region Rows and values
        /// <summary>
        /// The data source item of a row: a DataRowView for DataView sources, else the list item.
        /// </summary>
        public object GetRow(int rowHandle)
        {
            if (rowHandle == NewRowHandle)
            {
                return _newItem;
            }
            return rowHandle >= 0 && rowHandle < _rows.Count && _rows[rowHandle] < _list.Count ? _list[_rows[rowHandle]] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView rowView = GetRow(rowHandle) as DataRowView;
            return rowView == null ? null : rowView.Row;
        }

        /// <summary>
        /// The handle of the row showing the data source item at the given index.
        /// </summary>
        public int GetRowHandle(int index)
        {
            int handle = _rows.IndexOf(index);
            return handle < 0 ? InvalidHandle : handle;
        }

        public bool IsNewItemRow(int rowHandle)
        {
            return rowHandle == NewRowHandle;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
            {
                return null;
            }
            if (column.IsUnbound)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, rowHandle, true, null);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return FieldValue(row, column.FieldName);
        }

        /// <summary>
        /// The value of a column, or of a data source field that has no column.
        /// </summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = _columns[fieldName];
            if (column != null)
            {
                return GetRowCellValue(rowHandle, column);
            }
            object row = GetRow(rowHandle);
            return row == null ? null : FieldValue(row, fieldName);
        }

        /// <summary>
        /// The text shown in a cell: the value through the editor's display format, then through
        /// CustomColumnDisplayText.
        /// </summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            string text = string.Empty;
            IFormattable formattable = value as IFormattable;
            if (formattable != null && column.ColumnEdit != null && !string.IsNullOrEmpty(column.ColumnEdit.DisplayFormat.FormatString))
            {
                text = formattable.ToString(column.ColumnEdit.DisplayFormat.FormatString, CultureInfo.CurrentCulture);
            }
            else if (value != null)
            {
                text = Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, rowHandle, value, text);
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText ?? string.Empty;
        }

        /// <summary>
        /// Writes a cell. The focused row keeps the value pending until it is committed; other rows
        /// take it at once. Raises CellValueChanged.
        /// </summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null)
            {
                return;
            }
            if (column.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, false, value));
            }
            else
            {
                PropertyDescriptor property = Property(column.FieldName);
                if (property == null || property.IsReadOnly)
                {
                    return;
                }
                if (rowHandle == _focusedHandle)
                {
                    IEditableObject editable = row as IEditableObject;
                    if (!_rowModified && row != _newItem && editable != null)
                    {
                        editable.BeginEdit();
                    }
                    _rowModified = true;
                }
                property.SetValue(row, Coerce(value, property.PropertyType, row is DataRowView));
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(column, rowHandle));
            InvalidateSurface();
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(_focusedHandle, column);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value)
        {
            SetRowCellValue(_focusedHandle, column, value);
        }

        /// <summary>
        /// Shows an error on a cell of the focused row (on the row when column is null); an empty
        /// text clears it.
        /// </summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            if (column == null)
            {
                _rowError = errorText;
            }
            else if (string.IsNullOrEmpty(errorText))
            {
                _cellErrors.Remove(column);
            }
            else
            {
                _cellErrors[column] = errorText;
            }
            InvalidateSurface();
        }
        #endregion

        #region Adding, committing and deleting rows
        /// <summary>
        /// Commits the focused row, then starts a new item of the data source in the new-item row
        /// and focuses it; it reaches the data source when UpdateCurrentRow commits it.
        /// </summary>
        public void AddNewRow()
        {
            if (_bindingList == null || !_bindingList.AllowNew || !CommitRow(false))
            {
                return;
            }
            _addingNew = true;
            try
            {
                _newItem = _bindingList.AddNew();
            }
            finally
            {
                _addingNew = false;
            }
            int old = _focusedHandle;
            _focusedHandle = NewRowHandle;
            _rowModified = false;
            Rebuild();
            if (old != NewRowHandle)
            {
                RaiseFocusedRowChanged();
            }
        }

        /// <summary>
        /// Validates (ValidateRow) and commits the focused row when it was edited or is new.
        /// Returns false, leaving the row pending with its error shown, when it is invalid.
        /// </summary>
        public bool UpdateCurrentRow()
        {
            return CommitRow(false);
        }

        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null)
            {
                return;
            }
            if (rowHandle == _focusedHandle && !CommitRow(false))
            {
                CancelRow();
            }
            if (row != _newItem)
            {
                RemoveItem(row);
            }
            Rebuild();
        }

        public void DeleteSelectedRows()
        {
            List<object> rows = new List<object>();
            foreach (int handle in GetSelectedRows())
            {
                rows.Add(GetRow(handle));
            }
            if (!CommitRow(false))
            {
                CancelRow();
            }
            _dataUpdateCount++;
            try
            {
                foreach (object row in rows)
                {
                    if (row != null && row != _newItem)
                    {
                        RemoveItem(row);
                    }
                }
            }
            finally
            {
                _dataUpdateCount--;
            }
            Rebuild();
        }

        public override void BeginDataUpdate()
        {
            _dataUpdateCount++;
        }

        public override void EndDataUpdate()
        {
            if (_dataUpdateCount > 0 && --_dataUpdateCount == 0)
            {
                Rebuild();
            }
        }

        /// <summary>
        /// Commits the focused row. When it is invalid and ask is set, the user chooses between
        /// correcting it (false) and dropping its changes (true).
        /// </summary>
        internal bool CommitRow(bool ask)
        {
            if (!CloseEditorCore(true))
            {
                return false;
            }
            int handle = _focusedHandle;
            object row = GetRow(handle);
            if (row == null || (!_rowModified && row != _newItem))
            {
                return true;
            }
            ValidateRowEventArgs e = new ValidateRowEventArgs(handle);
            ValidateRow?.Invoke(this, e);
            if (!e.Valid)
            {
                _rowError = string.IsNullOrEmpty(e.ErrorText) ? "Invalid row." : e.ErrorText;
                InvalidateSurface();
                if (!ask || MessageBox.Show(_rowError + "\r\n\r\nDo you want to correct the value?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    return false;
                }
                CancelRow();
                return true;
            }
            _rowModified = false;
            _rowError = null;
            _cellErrors.Clear();
            IEditableObject editable = row as IEditableObject;
            if (row == _newItem)
            {
                _newItem = null;
                editable?.EndEdit();
                Rebuild();
                int committed = HandleOf(row);
                if (committed != InvalidHandle)
                {
                    _focusedHandle = committed;
                    ShowFocus();
                    RaiseFocusedRowChanged();
                }
            }
            else
            {
                editable?.EndEdit();
            }
            RowUpdated?.Invoke(this, new RowObjectEventArgs());
            return true;
        }

        /// <summary>
        /// Drops the focused row's pending changes, or the pending new item.
        /// </summary>
        internal void CancelRow()
        {
            CloseEditorCore(false);
            object row = GetRow(_focusedHandle);
            IEditableObject editable = row as IEditableObject;
            if (row != null && row == _newItem)
            {
                _newItem = null;
                if (editable != null)
                {
                    editable.CancelEdit();
                }
                else
                {
                    _list.Remove(row);
                }
            }
            else if (_rowModified && editable != null)
            {
                editable.CancelEdit();
            }
            _rowModified = false;
            _rowError = null;
            _cellErrors.Clear();
            Rebuild();
        }

        private void RemoveItem(object row)
        {
            DataRowView rowView = row as DataRowView;
            if (rowView != null)
            {
                rowView.Delete();
            }
            else
            {
                _list.Remove(row);
            }
        }
        #endregion

        #region Binding
        /// <summary>
        /// Reads the grid's DataSource when this is the grid's MainView (nothing otherwise).
        /// </summary>
        internal void Bind()
        {
            if (!CloseEditorCore(true))
            {
                CloseEditorCore(false);
            }
            if (_bindingList != null)
            {
                _bindingList.ListChanged -= OnListChanged;
            }
            object source = GridControl != null && GridControl.MainView == this ? GridControl.DataSource : null;
            _list = source == null ? null : ListBindingHelper.GetList(source) as IList;
            _bindingList = _list as IBindingList;
            _properties = _list == null ? null : ListBindingHelper.GetListItemProperties(_list);
            if (_bindingList != null)
            {
                _bindingList.ListChanged += OnListChanged;
            }
            _newItem = null;
            _rowModified = false;
            _rowError = null;
            _cellErrors.Clear();
            _focusedHandle = 0;
            SyncColumns();
            Rebuild();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (_addingNew || _dataUpdateCount > 0)
            {
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                InvalidateSurface();
                return;
            }
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType >= ListChangedType.PropertyDescriptorAdded)
            {
                _properties = ListBindingHelper.GetListItemProperties(_list);
            }
            Rebuild();
        }

        /// <summary>
        /// Rebuilds the row order from the data source: filter, sort, keep the focus in range.
        /// </summary>
        internal void Rebuild()
        {
            _rows.Clear();
            if (_list != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (!ReferenceEquals(_list[i], _newItem))
                    {
                        _rows.Add(i);
                    }
                }
            }
            Filter();
            Sort();
            if (_focusedHandle == NewRowHandle ? !NewSlot : (_focusedHandle < 0 || _focusedHandle >= _rows.Count))
            {
                _focusedHandle = _rows.Count == 0 ? InvalidHandle : Math.Max(0, Math.Min(_focusedHandle, _rows.Count - 1));
            }
            SyncRows();
        }

        /// <summary>
        /// The handle of a data source item (a DataRowView matches by its DataRow).
        /// </summary>
        private int HandleOf(object item)
        {
            DataRowView rowView = item as DataRowView;
            for (int handle = 0; handle < _rows.Count; handle++)
            {
                object row = GetRow(handle);
                if (row == item || (rowView != null && row is DataRowView && ((DataRowView)row).Row == rowView.Row))
                {
                    return handle;
                }
            }
            return InvalidHandle;
        }

        private PropertyDescriptor Property(string fieldName)
        {
            return _properties == null || fieldName == null ? null : _properties.Find(fieldName, true);
        }

        private object FieldValue(object row, string fieldName)
        {
            PropertyDescriptor property = Property(fieldName);
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>
        /// Converts an edited value to the field's type; empty goes to DBNull in a DataRow.
        /// </summary>
        private static object Coerce(object value, Type type, bool dataRow)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || ("".Equals(value) && target != typeof(string) && target != typeof(object)))
            {
                return dataRow ? DBNull.Value : null;
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            return target == typeof(string)
                ? Convert.ToString(value, CultureInfo.CurrentCulture)
                : Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        private void RaiseFocusedRowChanged()
        {
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }
        #endregion
    }
}
