// Stand-in for DevExpress.XtraGrid.Views.Base ValidateRowEventArgs: validation of an edited row before it is committed.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Data of ValidateRow: a handler that clears Valid keeps the row from being committed and ErrorText is shown.
    /// </summary>
    public class ValidateRowEventArgs : EventArgs
    {
        #region Constructors
        internal ValidateRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
            Valid = true;
        }
        #endregion

        #region Properties
        public int RowHandle { get; }

        public string ErrorText { get; set; }

        public bool Valid { get; set; }
        #endregion
    }

    /// <summary>
    /// Handler of a view event with ValidateRowEventArgs.
    /// </summary>
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
}
