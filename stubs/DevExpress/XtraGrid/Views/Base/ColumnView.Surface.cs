// Stand-in for DevExpress.XtraGrid.Views.Base ColumnView: showing the view on the grid's DataGridView, focus and selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        #region Fields
        /// <summary>
        /// Above 0 while the view changes the surface itself; its events are then ignored.
        /// </summary>
        private int _syncing;
        /// <summary>
        /// Above 0 while a surface focus or selection event is handled; the surface cannot be
        /// changed then, so changes wait for the message loop.
        /// </summary>
        private int _surfaceEvent;
        private bool _syncPending;
        private int _selectionLock;
        private bool _selectionChanged;
        #endregion

        #region Selection
        /// <summary>
        /// Handles of the rows with a selected cell (selected rows in row selection), ascending.
        /// </summary>
        public int[] GetSelectedRows()
        {
            DataGridView grid = Surface;
            List<int> handles = new List<int>();
            // Without a surface the selection is only the focused row, and SelectRow, UnselectRow,
            // SelectCells and SelectAll change nothing, because the selection lives only in the
            // DataGridView; DevExpress keeps a view's selection in its data controller whether or
            // not the view is shown.
            if (grid == null)
            {
                if (_focusedHandle >= 0)
                {
                    handles.Add(_focusedHandle);
                }
                return handles.ToArray();
            }
            HashSet<int> seen = new HashSet<int>();
            IEnumerable selected = grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? (IEnumerable)grid.SelectedRows : grid.SelectedCells;
            foreach (object item in selected)
            {
                DataGridViewRow row = item as DataGridViewRow;
                int handle = HandleAt(row != null ? row.Index : ((DataGridViewCell)item).RowIndex);
                if (handle >= 0 && seen.Add(handle))
                {
                    handles.Add(handle);
                }
            }
            handles.Sort();
            return handles.ToArray();
        }

        public GridCell[] GetSelectedCells()
        {
            List<GridCell> cells = new List<GridCell>();
            DataGridView grid = Surface;
            if (grid != null)
            {
                foreach (DataGridViewCell cell in grid.SelectedCells)
                {
                    int handle = HandleAt(cell.RowIndex);
                    if (handle >= 0)
                    {
                        cells.Add(new GridCell(handle, ColumnAt(cell.ColumnIndex)));
                    }
                }
            }
            return cells.ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        public void SelectRow(int rowHandle)
        {
            SelectRowCells(rowHandle, 0, int.MaxValue, true);
        }

        public void UnselectRow(int rowHandle)
        {
            SelectRowCells(rowHandle, 0, int.MaxValue, false);
        }

        /// <summary>
        /// Selects the block of cells between two rows and two columns (in display order).
        /// </summary>
        public void SelectCells(int startRowHandle, GridColumn startColumn, int endRowHandle, GridColumn endColumn)
        {
            DataGridView grid = Surface;
            if (grid == null)
            {
                return;
            }
            int first = DisplayPosition(startColumn, 0);
            int last = DisplayPosition(endColumn, grid.Columns.Count - 1);
            for (int handle = Math.Min(startRowHandle, endRowHandle); handle <= Math.Max(startRowHandle, endRowHandle); handle++)
            {
                SelectRowCells(handle, Math.Min(first, last), Math.Max(first, last), true);
            }
        }

        public void SelectAll()
        {
            Surface?.SelectAll();
        }

        /// <summary>
        /// Holds SelectionChanged back until EndSelection, which raises it once if needed.
        /// </summary>
        public void BeginSelection()
        {
            _selectionLock++;
        }

        public void EndSelection()
        {
            if (_selectionLock > 0 && --_selectionLock == 0 && _selectionChanged)
            {
                _selectionChanged = false;
                RaiseSelectionChanged();
            }
        }

        private void SelectRowCells(int rowHandle, int firstPosition, int lastPosition, bool selected)
        {
            DataGridView grid = Surface;
            int row = SurfaceRow(rowHandle);
            if (grid == null || row < 0 || row >= grid.RowCount)
            {
                return;
            }
            if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                grid.Rows[row].Selected = selected;
                return;
            }
            foreach (DataGridViewCell cell in grid.Rows[row].Cells)
            {
                int position = grid.Columns[cell.ColumnIndex].DisplayIndex;
                if (position >= firstPosition && position <= lastPosition)
                {
                    cell.Selected = selected;
                }
            }
        }

        private int DisplayPosition(GridColumn column, int fallback)
        {
            int index = SurfaceColumn(column);
            return index < 0 ? fallback : Surface.Columns[index].DisplayIndex;
        }

        private void RaiseSelectionChanged()
        {
            // The event arguments are built with no arguments for every change, including a single
            // SelectRow or UnselectRow; DevExpress reports such a change with an Add or Remove
            // action and the row in ControllerRow.
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }
        #endregion

        #region Focus
        /// <summary>
        /// Moves the focus to a cell, committing the row that had it (an invalid row keeps it).
        /// </summary>
        internal void FocusCell(int rowHandle, GridColumn column)
        {
            bool valid = rowHandle == NewRowHandle ? NewSlot : rowHandle >= 0 && rowHandle < _rows.Count;
            if (!valid || !CloseEditorCore(true) || (rowHandle != _focusedHandle && !CommitRow(true)))
            {
                return;
            }
            int old = _focusedHandle;
            _focusedHandle = rowHandle;
            if (column != null)
            {
                _focusedColumn = column;
            }
            ShowFocus();
            if (old != rowHandle)
            {
                RaiseFocusedRowChanged();
            }
        }

        private GridColumn FirstVisibleColumn
        {
            get
            {
                List<GridColumn> visible = VisibleColumns();
                return visible.Count == 0 ? null : visible[0];
            }
        }

        /// <summary>
        /// Visible columns in VisibleIndex order.
        /// </summary>
        internal List<GridColumn> VisibleColumns()
        {
            List<GridColumn> visible = _columns._list.FindAll(delegate(GridColumn column) { return column._visibleIndex >= 0; });
            visible.Sort(delegate(GridColumn a, GridColumn b)
            {
                return a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : _columns._list.IndexOf(a).CompareTo(_columns._list.IndexOf(b));
            });
            return visible;
        }

        internal int NextVisibleIndex()
        {
            int next = 0;
            foreach (GridColumn column in _columns._list)
            {
                next = Math.Max(next, column._visibleIndex + 1);
            }
            return next;
        }

        private void MoveToNextColumn()
        {
            List<GridColumn> visible = VisibleColumns();
            int position = visible.IndexOf(FocusedColumn);
            if (position >= 0 && position + 1 < visible.Count)
            {
                FocusCell(_focusedHandle, visible[position + 1]);
            }
        }
        #endregion

        #region Surface
        /// <summary>
        /// The grid's DataGridView while this view is the grid's MainView.
        /// </summary>
        internal DataGridView Surface => GridControl != null && GridControl.MainView == this ? GridControl.SurfaceGrid : null;

        /// <summary>
        /// Whether the new-item row is shown: for a data source that can add items, when the view
        /// is editable and NewItemRowPosition is set, or while an added row is pending.
        /// </summary>
        private bool NewSlot
        {
            get
            {
                return _bindingList != null && (_newItem != null
                    || (_optionsBehavior.Editable && _bindingList.AllowNew && _optionsView.NewItemRowPosition != NewItemRowPosition.None));
            }
        }

        private bool NewSlotOnTop => NewSlot && _optionsView.NewItemRowPosition == NewItemRowPosition.Top;

        internal int SurfaceRow(int rowHandle)
        {
            if (rowHandle == NewRowHandle)
            {
                return NewSlot ? (NewSlotOnTop ? 0 : _rows.Count) : -1;
            }
            return rowHandle < 0 || rowHandle >= _rows.Count ? -1 : (NewSlotOnTop ? rowHandle + 1 : rowHandle);
        }

        internal int HandleAt(int surfaceRow)
        {
            if (NewSlot)
            {
                if (surfaceRow == (NewSlotOnTop ? 0 : _rows.Count))
                {
                    return NewRowHandle;
                }
                if (NewSlotOnTop)
                {
                    surfaceRow--;
                }
            }
            return surfaceRow >= 0 && surfaceRow < _rows.Count ? surfaceRow : InvalidHandle;
        }

        private int SurfaceColumn(GridColumn column)
        {
            DataGridView grid = Surface;
            if (grid != null && column != null)
            {
                foreach (DataGridViewColumn surfaceColumn in grid.Columns)
                {
                    if (surfaceColumn.Tag == column)
                    {
                        return surfaceColumn.Index;
                    }
                }
            }
            return -1;
        }

        private GridColumn ColumnAt(int index)
        {
            DataGridView grid = Surface;
            return grid != null && index >= 0 && index < grid.Columns.Count ? (GridColumn)grid.Columns[index].Tag : null;
        }

        internal void OnColumnsChanged()
        {
            SyncColumns();
        }

        internal override void OnEndInit()
        {
            SyncColumns();
        }

        /// <summary>
        /// Rebuilds the surface columns from the visible columns and applies the view options.
        /// </summary>
        internal void SyncColumns()
        {
            DataGridView grid = Surface;
            if (grid == null || _initCount > 0 || GridControl._initCount > 0)
            {
                return;
            }
            if (!CloseEditorCore(true))
            {
                CloseEditorCore(false);
            }
            _syncing++;
            try
            {
                grid.Columns.Clear();
                grid.MultiSelect = _optionsSelection.MultiSelect;
                grid.SelectionMode = _optionsSelection.MultiSelect && _optionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                    ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                grid.RowHeadersVisible = _optionsView.ShowIndicator;
                grid.AllowUserToResizeRows = _optionsCustomization.AllowRowSizing;
                if (_rowHeight > 0)
                {
                    grid.RowTemplate.Height = _rowHeight;
                }
                foreach (GridColumn column in VisibleColumns())
                {
                    DataGridViewColumn surfaceColumn = column.ColumnEdit is RepositoryItemPictureEdit ? new DataGridViewImageColumn()
                        : column.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    surfaceColumn.Tag = column;
                    surfaceColumn.HeaderText = column.DisplayCaption;
                    surfaceColumn.FillWeight = Math.Max(column._width, 1);
                    surfaceColumn.MinimumWidth = 16;
                    surfaceColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    surfaceColumn.DefaultCellStyle.NullValue = null;
                    if (_optionsCustomization.AllowFilter)
                    {
                        surfaceColumn.HeaderCell.Style.Padding = new Padding(0, 0, 16, 0);
                    }
                    grid.Columns.Add(surfaceColumn);
                    if (column == _sortColumn)
                    {
                        surfaceColumn.HeaderCell.SortGlyphDirection = _sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                    }
                }
            }
            finally
            {
                _syncing--;
            }
            SyncRows();
        }

        /// <summary>
        /// Sets the surface row count (data rows plus the new-item row) and its current cell.
        /// </summary>
        internal void SyncRows()
        {
            DataGridView grid = Surface;
            if (grid == null || _initCount > 0 || GridControl._initCount > 0)
            {
                return;
            }
            if (_surfaceEvent > 0)
            {
                if (!_syncPending && grid.IsHandleCreated)
                {
                    _syncPending = true;
                    grid.BeginInvoke((MethodInvoker)delegate
                    {
                        _syncPending = false;
                        SyncRows();
                    });
                }
                return;
            }
            _syncing++;
            try
            {
                int count = grid.Columns.Count == 0 ? 0 : _rows.Count + (NewSlot ? 1 : 0);
                if (grid.RowCount != count)
                {
                    if (_editor != null)
                    {
                        CloseEditorCore(false);
                    }
                    grid.RowCount = count;
                    grid.ClearSelection();
                }
            }
            finally
            {
                _syncing--;
            }
            ShowFocus();
            grid.Invalidate();
        }

        /// <summary>
        /// Puts the surface's current cell on the focused cell (and selects it if nothing is).
        /// </summary>
        private void ShowFocus()
        {
            DataGridView grid = Surface;
            if (grid == null || _surfaceEvent > 0 || grid.Columns.Count == 0)
            {
                return;
            }
            int row = SurfaceRow(_focusedHandle);
            int column = SurfaceColumn(FocusedColumn);
            if (row < 0 || row >= grid.RowCount || column < 0)
            {
                return;
            }
            _syncing++;
            try
            {
                if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != row || grid.CurrentCell.ColumnIndex != column)
                {
                    grid.CurrentCell = grid[column, row];
                }
                if (grid.SelectedCells.Count == 0)
                {
                    grid.CurrentCell.Selected = true;
                }
            }
            finally
            {
                _syncing--;
            }
        }

        private void InvalidateSurface()
        {
            Surface?.Invalidate();
        }
        #endregion

        #region Surface events
        internal void SurfaceValueNeeded(DataGridViewCellValueEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            GridColumn column = ColumnAt(e.ColumnIndex);
            DataGridViewColumn surfaceColumn = Surface.Columns[e.ColumnIndex];
            if (column == null)
            {
                return;
            }
            if (handle == NewRowHandle && _newItem == null)
            {
                if (surfaceColumn.DisplayIndex == 0 && surfaceColumn is DataGridViewTextBoxColumn)
                {
                    e.Value = _newItemRowText;
                }
                return;
            }
            if (GetRow(handle) == null)
            {
                return;
            }
            if (surfaceColumn is DataGridViewImageColumn)
            {
                e.Value = GetRowCellValue(handle, column) as Image;
            }
            else if (surfaceColumn is DataGridViewCheckBoxColumn)
            {
                e.Value = ((RepositoryItemCheckEdit)column.ColumnEdit).IsChecked(GetRowCellValue(handle, column));
            }
            else
            {
                e.Value = GetRowCellDisplayText(handle, column);
            }
        }

        internal void SurfaceFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (HandleAt(e.RowIndex) == NewRowHandle && _newItem == null)
            {
                e.CellStyle.ForeColor = SystemColors.GrayText;
            }
        }

        internal void SurfaceErrorText(int rowIndex, int columnIndex, out string errorText)
        {
            errorText = null;
            if (HandleAt(rowIndex) == _focusedHandle)
            {
                GridColumn column = ColumnAt(columnIndex);
                if (column == null)
                {
                    errorText = _rowError;
                }
                else
                {
                    _cellErrors.TryGetValue(column, out errorText);
                }
            }
        }

        /// <summary>
        /// Paints the filter button on column headers when filtering is allowed.
        /// </summary>
        internal void SurfacePainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || !_optionsCustomization.AllowFilter)
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            ControlPaint.DrawComboButton(e.Graphics, FilterButton(e.CellBounds), ColumnAt(e.ColumnIndex)._filter != null ? ButtonState.Pushed : ButtonState.Flat);
            e.Handled = true;
        }

        private static Rectangle FilterButton(Rectangle header)
        {
            return new Rectangle(header.Right - 16, header.Top + (header.Height - 14) / 2, 14, 14);
        }

        /// <summary>
        /// A header click opens the filter list (on the filter button) or sorts.
        /// </summary>
        internal void SurfaceHeaderClick(DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            Rectangle header = Surface.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            if (_optionsCustomization.AllowFilter && e.X >= header.Width - 18)
            {
                ShowFilterPopup(column, header);
            }
            else
            {
                ToggleSort(column);
            }
        }

        /// <summary>
        /// A plain click on the focused cell of an editable view opens its editor.
        /// </summary>
        internal void SurfaceCellClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && Control.ModifierKeys == Keys.None
                && _optionsBehavior.Editable && HandleAt(e.RowIndex) == _focusedHandle && ColumnAt(e.ColumnIndex) == FocusedColumn)
            {
                ShowEditor();
            }
        }

        /// <summary>
        /// A click on a row's indicator gives the grid the focus, as a click on a cell does, and focuses
        /// the row and selects it alone, without opening an editor.
        /// </summary>
        internal void SurfaceRowHeaderClick(int rowIndex)
        {
            int handle = HandleAt(rowIndex);
            if (handle == InvalidHandle)
            {
                return;
            }
            FocusCell(handle, null);
            if (_focusedHandle != handle)
            {
                return;
            }
            Surface.Focus();
            BeginSelection();
            Surface.ClearSelection();
            SelectRow(handle);
            // FocusCell has moved the surface's selection unannounced: the commands hear of it now.
            _selectionChanged = true;
            EndSelection();
        }

        /// <summary>
        /// The grid's own cell moves (Tab) post the open editor and commit a row that is left.
        /// </summary>
        internal void SurfaceCurrentCellChanged()
        {
            DataGridView grid = Surface;
            if (grid == null || _syncing > 0 || grid.CurrentCell == null)
            {
                return;
            }
            int handle = HandleAt(grid.CurrentCell.RowIndex);
            GridColumn column = ColumnAt(grid.CurrentCell.ColumnIndex);
            if (handle == InvalidHandle)
            {
                return;
            }
            _surfaceEvent++;
            try
            {
                if (!CloseEditorCore(true) || (handle != _focusedHandle && !CommitRow(true)))
                {
                    SyncRows();
                    return;
                }
                int old = _focusedHandle;
                _focusedHandle = handle;
                _focusedColumn = column;
                if (old != handle)
                {
                    RaiseFocusedRowChanged();
                }
            }
            finally
            {
                _surfaceEvent--;
            }
        }

        internal void SurfaceSelectionChanged()
        {
            if (_syncing > 0)
            {
                return;
            }
            if (_selectionLock > 0)
            {
                _selectionChanged = true;
                return;
            }
            _surfaceEvent++;
            try
            {
                RaiseSelectionChanged();
            }
            finally
            {
                _surfaceEvent--;
            }
        }

        /// <summary>
        /// Keys on the surface: the view's KeyDown first, then Enter/F2 open the editor and Escape
        /// drops the focused row's changes.
        /// </summary>
        internal void SurfaceKeyDown(KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled || !_optionsBehavior.Editable)
            {
                return;
            }
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F2)
            {
                if (e.Modifiers == Keys.None)
                {
                    ShowEditor();
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape && (_rowModified || _newItem != null))
            {
                CancelRow();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typing on a cell opens its editor with the typed character.
        /// </summary>
        internal void SurfaceKeyPress(KeyPressEventArgs e)
        {
            if (!_optionsBehavior.Editable || char.IsControl(e.KeyChar) || _editor != null)
            {
                return;
            }
            ShowEditor();
            if (_editor != null)
            {
                _editor.TypeChar(e.KeyChar);
                e.Handled = true;
            }
        }

        internal void SurfaceScroll()
        {
            if (_editor != null && !CloseEditorCore(true))
            {
                CloseEditorCore(false);
            }
        }

        /// <summary>
        /// Keeps the columns' Width and VisibleIndex in step with the user's resizing and moving.
        /// </summary>
        internal void SurfaceColumnsChanged()
        {
            DataGridView grid = Surface;
            if (grid == null || _syncing > 0)
            {
                return;
            }
            foreach (DataGridViewColumn surfaceColumn in grid.Columns)
            {
                GridColumn column = (GridColumn)surfaceColumn.Tag;
                column._width = surfaceColumn.Width;
                column._visibleIndex = surfaceColumn.DisplayIndex;
            }
        }
        #endregion
    }
}
