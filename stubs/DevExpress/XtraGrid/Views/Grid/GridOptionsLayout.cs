// Stand-in for the DevExpress grid view options (GridView.OptionsLayout).
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Layout persistence options; the saved layout holds the columns, not the appearance.
    /// </summary>
    public class GridOptionsLayout
    {
        #region Properties
        public bool StoreAppearance { get; set; }
        #endregion
    }
}
