// Stand-in for DevExpress.XtraGrid.Columns ColumnFilterType enum.
namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Kind of a column filter: empty cells only, or a filter string.
    /// </summary>
    public enum ColumnFilterType
    {
        Blanks,
        Custom
    }
}
