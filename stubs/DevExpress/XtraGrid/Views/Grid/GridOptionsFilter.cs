// Stand-in for the DevExpress grid view options (GridView.OptionsFilter).
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Filter options (kept: the filter list has no most-recently-used part).
    /// </summary>
    public class GridOptionsFilter
    {
        #region Properties
        public bool AllowColumnMRUFilterList { get; set; }
        #endregion
    }
}
