// Stand-in for the DevExpress grid view options (GridView.OptionsDetail).
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Detail options (kept, display only).
    /// </summary>
    public class GridOptionsDetail
    {
        #region Properties
        public bool EnableDetailToolTip { get; set; }
        #endregion
    }
}
