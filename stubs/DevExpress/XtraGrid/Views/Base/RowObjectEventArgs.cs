// Stand-in for DevExpress.XtraGrid.Views.Base RowObjectEventArgs: a row was committed.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Data of RowUpdated, raised after an edited row was committed to the data source.
    /// </summary>
    public class RowObjectEventArgs : EventArgs
    {
        #region Constructors
        internal RowObjectEventArgs()
        {
        }
        #endregion
    }

    /// <summary>
    /// Handler of a view event with RowObjectEventArgs.
    /// </summary>
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
}
