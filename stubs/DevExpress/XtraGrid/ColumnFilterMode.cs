// Stand-in for DevExpress.XtraGrid ColumnFilterMode enum.
namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Whether a column is filtered on its values or on its display texts. Changing it clears the
    /// column's filter.
    /// </summary>
    public enum ColumnFilterMode
    {
        Value,
        DisplayText
    }
}
