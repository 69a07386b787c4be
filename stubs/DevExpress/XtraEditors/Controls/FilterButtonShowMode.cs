// Stand-in for DevExpress.XtraEditors.Controls FilterButtonShowMode enum.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// How column header filter buttons are shown (kept, display only).
    /// </summary>
    public enum FilterButtonShowMode
    {
        Button
    }
}
