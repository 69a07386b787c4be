// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo GridHitInfo: what lies at a point of a grid view.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Result of GridView.CalcHitInfo.
    /// </summary>
    public class GridHitInfo
    {
        #region Constructors
        internal GridHitInfo(bool inColumnPanel)
        {
            InColumnPanel = inColumnPanel;
        }
        #endregion

        #region Properties
        /// <summary>
        /// True on the column headers.
        /// </summary>
        public bool InColumnPanel { get; }
        #endregion
    }
}
