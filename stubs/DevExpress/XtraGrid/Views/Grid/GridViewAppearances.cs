// Stand-in for the DevExpress grid view appearances (GridView.Appearance).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Appearance of the view's elements (kept, display only).
    /// </summary>
    public class GridViewAppearances
    {
        #region Properties
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();

        public AppearanceObject GroupRow { get; } = new AppearanceObject();

        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();

        public AppearanceObject Preview { get; } = new AppearanceObject();

        public AppearanceObject Row { get; } = new AppearanceObject();

        public AppearanceObject SelectedRow { get; } = new AppearanceObject();

        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        #endregion
    }
}
