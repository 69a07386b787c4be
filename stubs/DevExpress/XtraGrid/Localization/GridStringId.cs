// Stand-in for DevExpress.XtraGrid.Localization GridStringId enum.
namespace DevExpress.XtraGrid.Localization
{
    /// <summary>
    /// Identifiers of the grid's user-interface strings.
    /// </summary>
    public enum GridStringId
    {
        PopupFilterBlanks,
        PopupFilterNonBlanks
    }
}
