// Stand-in for DevExpress.XtraGrid.Views.Base CustomColumnDataEventArgs: the value of an unbound cell.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Data of CustomUnboundColumnData: with IsGetData a handler gives the value of an unbound cell in Value; otherwise Value is a value to store.
    /// </summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        #region Constructors
        internal CustomColumnDataEventArgs(GridColumn column, int rowHandle, bool isGetData, object value)
        {
            Column = column;
            RowHandle = rowHandle;
            IsGetData = isGetData;
            Value = value;
        }
        #endregion

        #region Properties
        public bool IsGetData { get; }

        public GridColumn Column { get; }

        public int RowHandle { get; }

        public object Value { get; set; }
        #endregion
    }

    /// <summary>
    /// Handler of a view event with CustomColumnDataEventArgs.
    /// </summary>
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}
