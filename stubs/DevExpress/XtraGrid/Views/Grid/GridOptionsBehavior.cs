// Stand-in for the DevExpress grid view options (GridView.OptionsBehavior).
using DevExpress.Utils;
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Behaviour: Editable false makes the view read-only (no editors, no new-item row).
    /// </summary>
    public class GridOptionsBehavior
    {
        #region Constructors
        internal GridOptionsBehavior()
        {
            Editable = true;
        }
        #endregion

        #region Properties
        public bool Editable { get; set; }

        public EditorShowMode EditorShowMode { get; set; }
        #endregion
    }
}
