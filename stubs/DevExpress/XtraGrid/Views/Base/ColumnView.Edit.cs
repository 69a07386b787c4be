// Stand-in for DevExpress.XtraGrid.Views.Base ColumnView: the in-place cell editors.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        #region Fields
        private static readonly RepositoryItemTextEdit DefaultEditorItem = new RepositoryItemTextEdit();
        private BaseEdit _editor;
        private RepositoryItem _editorItem;
        private GridColumn _editorColumn;
        private int _editorRow;
        private bool _editorModified;
        private bool _posting;
        #endregion

        #region Properties
        public override bool IsEditing => _editor != null;

        public override BaseEdit ActiveEditor => _editor;

        /// <summary>
        /// The value in the open editor.
        /// </summary>
        public object EditingValue => _editor == null ? null : _editor.EditValue;
        #endregion

        #region Methods
        /// <summary>
        /// Opens an editor over the focused cell: the item chosen by CustomRowCellEdit, else the
        /// column's ColumnEdit, else a text editor. On the new-item row it first starts a new row.
        /// </summary>
        public void ShowEditor()
        {
            DataGridView grid = Surface;
            GridColumn column = FocusedColumn;
            if (_editor != null || grid == null || column == null || !_optionsBehavior.Editable)
            {
                return;
            }
            if (_focusedHandle == NewRowHandle && _newItem == null)
            {
                AddNewRow();
            }
            int handle = _focusedHandle;
            int row = SurfaceRow(handle);
            int surfaceColumn = SurfaceColumn(column);
            if (GetRow(handle) == null || row < 0 || row >= grid.RowCount || surfaceColumn < 0)
            {
                return;
            }
            CustomRowCellEditEventArgs args = new CustomRowCellEditEventArgs(column, handle, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            RepositoryItem item = args.RepositoryItem ?? column.ColumnEdit ?? DefaultEditorItem;
            // In this stub, picture columns open no in-place editor, whereas DevExpress opens a
            // PictureEdit in the cell.
            if (item is RepositoryItemPictureEdit)
            {
                return;
            }
            BaseEdit editor = item.CreateEditor();
            editor.Font = grid.Font;
            editor.EditValue = GetRowCellValue(handle, column);
            editor.SetReadOnly(item.ReadOnly || column.OptionsColumn.ReadOnly || column.IsUnbound);
            Rectangle cell = grid.GetCellDisplayRectangle(surfaceColumn, row, false);
            int height = Math.Min(editor.EditorHeight(cell.Height), grid.ClientSize.Height);
            editor.SetBounds(cell.Left, Math.Max(0, Math.Min(cell.Top, grid.ClientSize.Height - height)), Math.Max(cell.Width, 40), height);
            _editor = editor;
            _editorItem = item;
            _editorColumn = column;
            _editorRow = handle;
            _editorModified = false;
            editor._active = true;
            editor.ValueChanged += OnEditorValueChanged;
            editor.EditorKey += OnEditorKey;
            grid.Controls.Add(editor);
            editor.BringToFront();
            editor.FocusEditor();
            item.RaiseEnter(editor);
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closes the editor without posting its value.
        /// </summary>
        public void HideEditor()
        {
            CloseEditorCore(false);
        }

        /// <summary>
        /// Posts the editor's value and closes it; an invalid value keeps it open.
        /// </summary>
        public void CloseEditor()
        {
            CloseEditorCore(true);
        }
        #endregion

        #region Internal
        /// <summary>
        /// Closes the editor, posting a changed value first when asked: the item's Validating,
        /// then ValidatingEditor, then the value goes to the cell. False when validation failed.
        /// </summary>
        internal bool CloseEditorCore(bool post)
        {
            BaseEdit editor = _editor;
            if (editor == null)
            {
                return true;
            }
            if (_posting || (post && _editorModified && !PostEditor(editor)))
            {
                return false;
            }
            _editor = null;
            editor._active = false;
            editor.ValueChanged -= OnEditorValueChanged;
            editor.EditorKey -= OnEditorKey;
            bool focused = editor.ContainsFocus;
            if (editor.Parent != null)
            {
                editor.Parent.Controls.Remove(editor);
            }
            editor.Dispose();
            if (focused && Surface != null)
            {
                Surface.Focus();
            }
            HiddenEditor?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private bool PostEditor(BaseEdit editor)
        {
            _posting = true;
            try
            {
                CancelEventArgs cancel = new CancelEventArgs();
                _editorItem.RaiseValidating(editor, cancel);
                if (cancel.Cancel)
                {
                    return false;
                }
                BaseContainerValidateEditorEventArgs e = new BaseContainerValidateEditorEventArgs(editor.EditValue);
                ValidatingEditor?.Invoke(this, e);
                if (!e.Valid)
                {
                    SetColumnError(_editorColumn, string.IsNullOrEmpty(e.ErrorText) ? "Invalid value." : e.ErrorText);
                    return false;
                }
                _cellErrors.Remove(_editorColumn);
                _editorModified = false;
                SetRowCellValue(_editorRow, _editorColumn, e.Value);
                return true;
            }
            finally
            {
                _posting = false;
            }
        }

        private void OnEditorValueChanged(object sender, EventArgs e)
        {
            if (sender == _editor)
            {
                _editorModified = true;
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(_editorColumn, _editorRow));
            }
        }

        /// <summary>
        /// Enter posts and closes the editor (moving to the next column when EnterMoveNextColumn),
        /// Ctrl+Enter posts and passes the key to the view's KeyDown, Escape cancels. The editor is
        /// closed after its own key event has returned.
        /// </summary>
        private void OnEditorKey(object sender, KeyEventArgs e)
        {
            BaseEdit editor = (BaseEdit)sender;
            TextEdit textEdit = editor as TextEdit;
            if (e.KeyCode == Keys.Enter && !e.Control && textEdit != null && textEdit.AcceptsReturn)
            {
                return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
            KeyEventArgs key = new KeyEventArgs(e.KeyData);
            Surface.BeginInvoke((MethodInvoker)delegate
            {
                if (_editor != editor)
                {
                    return;
                }
                if (key.KeyCode == Keys.Escape)
                {
                    CloseEditorCore(false);
                }
                else if (CloseEditorCore(true))
                {
                    if (key.Control)
                    {
                        RaiseKeyDown(key);
                    }
                    else if (_optionsNavigation.EnterMoveNextColumn)
                    {
                        MoveToNextColumn();
                    }
                }
            });
        }
        #endregion
    }
}
