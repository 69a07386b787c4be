// Stand-in for the DevExpress grid view options (GridView.OptionsMenu).
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Menu options (kept: the view has no group panel menu).
    /// </summary>
    public class GridOptionsMenu
    {
        #region Properties
        public bool EnableGroupPanelMenu { get; set; }
        #endregion
    }
}
