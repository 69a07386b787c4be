// Stand-in for DevExpress.XtraGrid.Views.Base ColumnView: sorting and column filters (filter lists).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        #region Filtering
        /// <summary>
        /// Keeps the rows matching every column filter. The filters are DataColumn expressions
        /// evaluated over a table of the rows' texts (display texts in DisplayText filter mode).
        /// </summary>
        private void Filter()
        {
            List<GridColumn> filtered = _columns._list.FindAll(delegate(GridColumn column) { return column._filter != null; });
            if (filtered.Count == 0 || _rows.Count == 0)
            {
                return;
            }
            // In this stub, column filters are DataColumn expressions evaluated over string copies
            // of the cells. DevExpress's filters are criteria in its own syntax, evaluated on the
            // cell values.
            DataTable table = new DataTable();
            table.Locale = CultureInfo.CurrentCulture;
            table.CaseSensitive = true;
            table.Columns.Add("\u0001", typeof(int));
            List<GridColumn> fields = new List<GridColumn>();
            foreach (GridColumn column in _columns._list)
            {
                if (!string.IsNullOrEmpty(column.FieldName) && !table.Columns.Contains(column.FieldName))
                {
                    table.Columns.Add(column.FieldName, typeof(string));
                    fields.Add(column);
                }
            }
            for (int handle = 0; handle < _rows.Count; handle++)
            {
                object[] values = new object[fields.Count + 1];
                values[0] = handle;
                for (int i = 0; i < fields.Count; i++)
                {
                    values[i + 1] = FilterText(handle, fields[i]);
                }
                table.Rows.Add(values);
            }
            string expression = string.Join(" AND ", filtered.ConvertAll(delegate(GridColumn column) { return "(" + column._filter + ")"; }).ToArray());
            List<int> kept = new List<int>();
            foreach (DataRow row in table.Select(expression))
            {
                kept.Add(_rows[(int)row[0]]);
            }
            kept.Sort();
            _rows.Clear();
            _rows.AddRange(kept);
        }

        private string FilterText(int rowHandle, GridColumn column)
        {
            return column.FilterMode == ColumnFilterMode.DisplayText
                ? GetRowCellDisplayText(rowHandle, column)
                : Convert.ToString(GetRowCellValue(rowHandle, column), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Sets a column's filter (null clears it), re-filters and raises ColumnFilterChanged.
        /// </summary>
        internal void SetColumnFilter(GridColumn column, string expression)
        {
            column._filter = string.IsNullOrEmpty(expression) ? null : expression;
            Rebuild();
            InvalidateSurface();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Drops the filter list of a column: (All), (Blanks), (Non blanks) and the column's
        /// distinct texts, after ShowFilterPopupListBox handlers edited it. Picking an entry filters.
        /// </summary>
        private void ShowFilterPopup(GridColumn column, Rectangle at)
        {
            RepositoryItemComboBox combo = new RepositoryItemComboBox();
            AddBuiltInFilter(combo, "(All)", null);
            AddBuiltInFilter(combo, GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterBlanks), FieldReference(column) + " = ''");
            AddBuiltInFilter(combo, GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterNonBlanks), FieldReference(column) + " <> ''");
            List<string> texts = new List<string>();
            HashSet<string> seen = new HashSet<string>();
            for (int handle = 0; handle < _rows.Count; handle++)
            {
                string text = FilterText(handle, column);
                if (seen.Add(text))
                {
                    texts.Add(text);
                }
            }
            texts.Sort(StringComparer.CurrentCulture);
            foreach (string text in texts)
            {
                combo.Items.Add(new FilterItem(text, text));
            }
            ShowFilterPopupListBox?.Invoke(this, new FilterPopupListBoxEventArgs(combo, column));
            DxPopup.ShowList(Surface, at, combo, delegate(object picked)
            {
                FilterItem item = picked as FilterItem;
                if (item != null)
                {
                    SetColumnFilter(column, FilterOf(column, item));
                }
            });
        }

        private static void AddBuiltInFilter(RepositoryItemComboBox combo, string text, string expression)
        {
            FilterItem item = new FilterItem(text, new FilterItem(text, combo.Items.Count));
            item._expression = expression ?? string.Empty;
            combo.Items.Add(item);
        }

        /// <summary>
        /// The filter expression an entry stands for: its ColumnFilterInfo, its built-in filter, or
        /// equality with its value.
        /// </summary>
        private static string FilterOf(GridColumn column, FilterItem item)
        {
            ColumnFilterInfo info = item.Value as ColumnFilterInfo;
            if (info != null)
            {
                if (info._filterString != null)
                {
                    return info._filterString;
                }
                return FieldReference(column) + (info._type == ColumnFilterType.Blanks ? " = ''" : " = " + Literal(info._value));
            }
            return item._expression ?? FieldReference(column) + " = " + Literal(item.Value);
        }

        private static string FieldReference(GridColumn column)
        {
            return "[" + column.FieldName.Replace("\\", "\\\\").Replace("]", "\\]") + "]";
        }

        private static string Literal(object value)
        {
            return "'" + Convert.ToString(value, CultureInfo.CurrentCulture).Replace("'", "''") + "'";
        }
        #endregion

        #region Sorting
        /// <summary>
        /// A header click: sorts on the column, ascending first, then toggling.
        /// </summary>
        private void ToggleSort(GridColumn column)
        {
            if (column.OptionsColumn.AllowSort == DefaultBoolean.False || !CommitRow(true))
            {
                return;
            }
            _sortDescending = _sortColumn == column && !_sortDescending;
            _sortColumn = column;
            SyncColumns();
            Rebuild();
        }

        /// <summary>
        /// Orders the rows on the sort column: CustomColumnSort decides for Custom columns,
        /// otherwise values compare (their texts when they are not comparable).
        /// </summary>
        private void Sort()
        {
            GridColumn column = _sortColumn;
            if (column == null || _rows.Count < 2)
            {
                return;
            }
            Dictionary<int, object> keys = new Dictionary<int, object>();
            for (int handle = 0; handle < _rows.Count; handle++)
            {
                object value = GetRowCellValue(handle, column);
                keys[_rows[handle]] = value == null || value is DBNull || value is IComparable ? value : GetRowCellDisplayText(handle, column);
            }
            bool custom = column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null;
            _rows.Sort(delegate(int a, int b)
            {
                if (a == b)
                {
                    return 0;
                }
                CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(a, b);
                if (custom)
                {
                    CustomColumnSort(this, e);
                }
                int result = e.Handled ? e.Result : CompareValues(keys[a], keys[b]);
                if (_sortDescending)
                {
                    result = -result;
                }
                return result != 0 ? result : a.CompareTo(b);
            });
        }

        private static int CompareValues(object x, object y)
        {
            bool xEmpty = x == null || x is DBNull;
            bool yEmpty = y == null || y is DBNull;
            if (xEmpty || yEmpty)
            {
                return xEmpty == yEmpty ? 0 : (xEmpty ? -1 : 1);
            }
            if (x.GetType() == y.GetType())
            {
                return ((IComparable)x).CompareTo(y);
            }
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
        #endregion
    }
}
