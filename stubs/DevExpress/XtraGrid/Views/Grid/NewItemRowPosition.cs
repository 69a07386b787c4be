// Stand-in for DevExpress.XtraGrid.Views.Grid NewItemRowPosition enum (also a user setting of the program).
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Where the row for adding new rows is shown.
    /// </summary>
    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }
}
