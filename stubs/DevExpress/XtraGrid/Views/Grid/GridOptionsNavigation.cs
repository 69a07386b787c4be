// Stand-in for the DevExpress grid view options (GridView.OptionsNavigation).
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Keyboard navigation: EnterMoveNextColumn moves to the next column after Enter closes an editor.
    /// </summary>
    public class GridOptionsNavigation
    {
        #region Properties
        public bool EnterMoveNextColumn { get; set; }
        #endregion
    }
}
