// Stand-in for DevExpress.XtraGrid.Views.Base CustomColumnDisplayTextEventArgs: the text shown in a cell.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Data of CustomColumnDisplayText: the cell's value and the text about to be shown, which a handler may replace.
    /// </summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        #region Constructors
        internal CustomColumnDisplayTextEventArgs(GridColumn column, int rowHandle, object value, string displayText)
        {
            Column = column;
            RowHandle = rowHandle;
            Value = value;
            DisplayText = displayText;
        }
        #endregion

        #region Properties
        public GridColumn Column { get; }

        public int RowHandle { get; }

        public object Value { get; }

        public string DisplayText { get; set; }
        #endregion
    }

    /// <summary>
    /// Handler of a view event with CustomColumnDisplayTextEventArgs.
    /// </summary>
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}
