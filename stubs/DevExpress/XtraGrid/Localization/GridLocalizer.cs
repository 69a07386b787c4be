// Stand-in for DevExpress.XtraGrid.Localization GridLocalizer: the grid's user-interface strings.
namespace DevExpress.XtraGrid.Localization
{
    /// <summary>
    /// Gives the texts the grid shows, such as the Blanks and Non blanks entries of a column's
    /// filter list.
    /// </summary>
    public class GridLocalizer
    {
        #region Fields
        private static readonly GridLocalizer _active = new GridLocalizer();
        #endregion

        #region Constructors
        private GridLocalizer()
        {
        }
        #endregion

        #region Properties
        public static GridLocalizer Active => _active;
        #endregion

        #region Methods
        public string GetLocalizedString(GridStringId id)
        {
            return id == GridStringId.PopupFilterBlanks ? "(Blanks)" : "(Non blanks)";
        }
        #endregion
    }
}
