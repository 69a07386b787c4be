// Stand-in for the DevExpress grid view options (GridView.OptionsSelection).
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Selection: MultiSelect allows selecting several rows, or cells with MultiSelectMode CellSelect.
    /// </summary>
    public class GridOptionsSelection
    {
        #region Properties
        public bool EnableAppearanceHideSelection { get; set; }

        public bool EnableAppearanceFocusedCell { get; set; }

        public bool MultiSelect { get; set; }

        public GridMultiSelectMode MultiSelectMode { get; set; }
        #endregion
    }
}
