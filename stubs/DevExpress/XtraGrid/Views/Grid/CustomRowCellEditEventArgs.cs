// Stand-in for DevExpress.XtraGrid.Views.Grid CustomRowCellEditEventArgs: the editor for one cell.
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Data of CustomRowCellEdit: the cell about to be edited and its editor, which a handler may
    /// replace (null keeps the column's editor).
    /// </summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        #region Constructors
        internal CustomRowCellEditEventArgs(GridColumn column, int rowHandle, RepositoryItem repositoryItem)
        {
            Column = column;
            RowHandle = rowHandle;
            RepositoryItem = repositoryItem;
        }
        #endregion

        #region Properties
        public GridColumn Column { get; }

        public int RowHandle { get; }

        public RepositoryItem RepositoryItem { get; set; }
        #endregion
    }

    /// <summary>
    /// Handler of CustomRowCellEdit.
    /// </summary>
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}
