// Stand-in for DevExpress.XtraGrid.Views.Base CellValueChangedEventArgs: a cell value is changing or has changed.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// Data of CellValueChanging (the editor value changed, the cell still holds the old value) and CellValueChanged (the new value is in the row).
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        #region Constructors
        internal CellValueChangedEventArgs(GridColumn column, int rowHandle)
        {
            Column = column;
            RowHandle = rowHandle;
        }
        #endregion

        #region Properties
        public GridColumn Column { get; }

        public int RowHandle { get; }
        #endregion
    }

    /// <summary>
    /// Handler of a view event with CellValueChangedEventArgs.
    /// </summary>
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
