// Stand-in for DevExpress.XtraGrid.Views.Base FocusedRowChangedEventArgs: the focused row moved.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Data of FocusedRowChanged.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        #region Constructors
        internal FocusedRowChangedEventArgs()
        {
        }
        #endregion
    }

    /// <summary>
    /// Handler of a view event with FocusedRowChangedEventArgs.
    /// </summary>
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}
