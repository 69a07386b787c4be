// Stand-in for DevExpress.XtraGrid.Views.Base CustomColumnSortEventArgs: a custom comparison of two rows.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Data of CustomColumnSort: two rows by their index in the data source; a handler that sets Handled gives their order in Result (negative, 0, positive).
    /// </summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        #region Constructors
        internal CustomColumnSortEventArgs(int listSourceRowIndex1, int listSourceRowIndex2)
        {
            ListSourceRowIndex1 = listSourceRowIndex1;
            ListSourceRowIndex2 = listSourceRowIndex2;
        }
        #endregion

        #region Properties
        public int ListSourceRowIndex1 { get; }

        public int ListSourceRowIndex2 { get; }

        public int Result { get; set; }

        public bool Handled { get; set; }
        #endregion
    }

    /// <summary>
    /// Handler of a view event with CustomColumnSortEventArgs.
    /// </summary>
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}
