// Stand-in for DevExpress.Data UnboundColumnType: marks a grid column as unbound.
namespace DevExpress.Data
{
    /// <summary>
    /// Type of an unbound column's values. A column whose UnboundType is left at 0 is bound to a
    /// data field; any named value makes the view ask CustomUnboundColumnData for the cell values.
    /// </summary>
    public enum UnboundColumnType
    {
        String = 1,
        Object = 2
    }
}
