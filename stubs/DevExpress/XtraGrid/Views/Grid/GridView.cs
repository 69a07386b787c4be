// Stand-in for DevExpress.XtraGrid.Views.Grid GridView: the table view of a grid.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Table view: rows under column headers, with the row and editing behaviour of ColumnView
    /// and the options that configure it.
    /// </summary>
    public class GridView : ColumnView
    {
        #region Constructors
        public GridView()
        {
        }
        #endregion

        #region Properties
        public GridOptionsView OptionsView => _optionsView;

        public GridOptionsBehavior OptionsBehavior => _optionsBehavior;

        public GridOptionsCustomization OptionsCustomization => _optionsCustomization;

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();

        public GridOptionsNavigation OptionsNavigation => _optionsNavigation;

        public GridOptionsSelection OptionsSelection => _optionsSelection;

        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>
        /// Text shown in the empty new-item row.
        /// </summary>
        public string NewItemRowText
        {
            get { return _newItemRowText; }
            set { _newItemRowText = value; }
        }

        public int RowHeight
        {
            get { return _rowHeight; }
            set { _rowHeight = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// What lies at a point in grid coordinates.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            DataGridView grid = Surface;
            return new GridHitInfo(grid != null && grid.HitTest(point.X, point.Y).Type == DataGridViewHitTestType.ColumnHeader);
        }
        #endregion
    }
}
