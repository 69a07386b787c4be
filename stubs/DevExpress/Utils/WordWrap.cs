// Stand-in for DevExpress.Utils WordWrap enum.
namespace DevExpress.Utils
{
    /// <summary>
    /// Word wrapping of cell text (display only).
    /// </summary>
    public enum WordWrap
    {
        Wrap
    }
}
