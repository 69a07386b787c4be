// Stand-in for DevExpress.Utils EditorShowMode enum.
namespace DevExpress.Utils
{
    /// <summary>
    /// When a cell editor opens; the stand-in opens it on a plain click in either mode.
    /// </summary>
    public enum EditorShowMode
    {
        MouseDown, Click
    }
}
