// Stand-in for the DevExpress grid view options (GridView.OptionsView).
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Display options: NewItemRowPosition places the new-item row (applied at once),
    /// ShowIndicator shows the row header column. There is no group panel or preview.
    /// </summary>
    public class GridOptionsView
    {
        #region Fields
        private readonly ColumnView _view;
        private NewItemRowPosition _newItemRowPosition;
        #endregion

        #region Constructors
        internal GridOptionsView(ColumnView view)
        {
            _view = view;
            ShowGroupPanel = true;
            ShowIndicator = true;
        }
        #endregion

        #region Properties
        public NewItemRowPosition NewItemRowPosition
        {
            get { return _newItemRowPosition; }
            set
            {
                _newItemRowPosition = value;
                _view.Rebuild();
            }
        }

        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }

        public bool RowAutoHeight { get; set; }

        public bool ShowGroupPanel { get; set; }

        public bool ShowPreviewLines { get; set; }

        public bool ShowIndicator { get; set; }
        #endregion
    }
}
