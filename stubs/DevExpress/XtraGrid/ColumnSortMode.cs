// Stand-in for DevExpress.XtraGrid ColumnSortMode enum.
namespace DevExpress.XtraGrid
{
    /// <summary>
    /// How a column sorts. Left at 0 a column sorts on its values; Custom asks the view's
    /// CustomColumnSort handlers to compare rows.
    /// </summary>
    public enum ColumnSortMode
    {
        Custom = 1
    }
}
