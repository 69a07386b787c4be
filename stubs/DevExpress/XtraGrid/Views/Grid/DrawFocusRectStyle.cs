// Stand-in for DevExpress.XtraGrid.Views.Grid DrawFocusRectStyle enum.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// How the focus frame is drawn (kept, display only).
    /// </summary>
    public enum DrawFocusRectStyle
    {
        RowFocus
    }
}
