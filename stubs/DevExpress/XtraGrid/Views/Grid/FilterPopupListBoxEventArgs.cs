// Stand-in for DevExpress.XtraGrid.Views.Grid FilterPopupListBoxEventArgs: a column filter list about to drop down.
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Data of ShowFilterPopupListBox: the column and the combo box holding its filter entries,
    /// which a handler may remove, replace or owner-draw (ComboBox.DrawItem).
    /// </summary>
    public class FilterPopupListBoxEventArgs : EventArgs
    {
        #region Constructors
        internal FilterPopupListBoxEventArgs(RepositoryItemComboBox comboBox, GridColumn column)
        {
            ComboBox = comboBox;
            Column = column;
        }
        #endregion

        #region Properties
        public RepositoryItemComboBox ComboBox { get; }

        public GridColumn Column { get; }
        #endregion
    }

    /// <summary>
    /// Handler of ShowFilterPopupListBox.
    /// </summary>
    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);
}
