// Stand-in for the DevExpress column options (GridColumn.OptionsColumn).
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Per-column behaviour: ReadOnly opens the column's editors read-only; AllowSort False stops
    /// header clicks from sorting it.
    /// </summary>
    public class OptionsColumn
    {
        #region Properties
        public bool ReadOnly { get; set; }

        public DefaultBoolean AllowSort { get; set; }
        #endregion
    }
}
