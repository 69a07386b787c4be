// Stand-in for DevExpress.XtraGrid.Views.Grid GridMultiSelectMode enum.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// What multi-selection selects. Left at 0 it selects whole rows; CellSelect selects cells.
    /// </summary>
    public enum GridMultiSelectMode
    {
        CellSelect = 1
    }
}
