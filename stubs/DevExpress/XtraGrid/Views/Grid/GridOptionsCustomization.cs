// Stand-in for the DevExpress grid view options (GridView.OptionsCustomization).
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// What the user may change: AllowFilter shows the header filter buttons, AllowRowSizing lets
    /// rows be resized. There is no grouping, so AllowGroup is kept only.
    /// </summary>
    public class GridOptionsCustomization
    {
        #region Constructors
        internal GridOptionsCustomization()
        {
            AllowFilter = true;
            AllowGroup = true;
        }
        #endregion

        #region Properties
        public bool AllowRowSizing { get; set; }

        public bool AllowFilter { get; set; }

        public bool AllowGroup { get; set; }
        #endregion
    }
}
