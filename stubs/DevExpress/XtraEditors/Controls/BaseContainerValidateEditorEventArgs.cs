// Stand-in for DevExpress.XtraEditors.Controls BaseContainerValidateEditorEventArgs: a cell editor's value is validated.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Data of a view's ValidatingEditor event: the value about to be posted to the cell. A handler
    /// that clears Valid keeps the editor open and shows ErrorText on the cell.
    /// </summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        #region Constructors
        internal BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
        }
        #endregion

        #region Properties
        public object Value { get; set; }

        public string ErrorText { get; set; }

        public bool Valid { get; set; }
        #endregion
    }

    /// <summary>
    /// Handler of a view's ValidatingEditor event.
    /// </summary>
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
