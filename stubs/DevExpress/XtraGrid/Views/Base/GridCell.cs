// Stand-in for DevExpress.XtraGrid.Views.Base GridCell: a selected cell of a view.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A cell, by row handle and column.
    /// </summary>
    public class GridCell
    {
        #region Constructors
        internal GridCell(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }
        #endregion

        #region Properties
        public GridColumn Column { get; }

        public int RowHandle { get; }
        #endregion
    }
}
