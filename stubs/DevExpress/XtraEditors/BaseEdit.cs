// Stand-in for DevExpress.XtraEditors BaseEdit: base of the in-place cell editors, a WinForms Control.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Base of the editors a grid view opens over a cell (its ActiveEditor). The view reads and
    /// writes the cell value through EditValue and closes the editor on Enter or Escape.
    /// </summary>
    public class BaseEdit : Control
    {
        #region Fields
        internal bool _active;
        #endregion

        #region Events
        /// <summary>
        /// Raised when the user changes the editor's value.
        /// </summary>
        internal event EventHandler ValueChanged;

        /// <summary>
        /// Raised for Enter and Escape pressed in the editor; the view commits or cancels.
        /// </summary>
        internal event KeyEventHandler EditorKey;
        #endregion

        #region Properties
        /// <summary>
        /// True while the editor is open over a grid cell.
        /// </summary>
        public bool IsEditorActive => _active;

        /// <summary>
        /// The value edited; the base holds whatever it was given.
        /// </summary>
        internal virtual object EditValue { get; set; }
        #endregion

        #region Internal
        /// <summary>
        /// Height the editor needs over a cell of the given height.
        /// </summary>
        internal virtual int EditorHeight(int cellHeight)
        {
            return cellHeight;
        }

        internal virtual void SetReadOnly(bool readOnly)
        {
            Enabled = !readOnly;
        }

        /// <summary>
        /// Starts editing with a key typed on the grid cell.
        /// </summary>
        internal virtual void TypeChar(char c)
        {
        }

        /// <summary>
        /// Puts the keyboard focus into the editor's inner control.
        /// </summary>
        internal virtual void FocusEditor()
        {
            Focus();
        }

        internal void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Enter and Escape that the inner control does not take as input reach the view here.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if ((key == Keys.Enter || key == Keys.Escape) && EditorKey != null)
            {
                KeyEventArgs e = new KeyEventArgs(keyData);
                EditorKey(this, e);
                if (e.Handled)
                {
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Reports Enter and Escape of an inner control to the view.
        /// </summary>
        internal void HookKeys(Control inner)
        {
            inner.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) && EditorKey != null)
                {
                    EditorKey(this, e);
                }
            };
        }
        #endregion
    }
}
