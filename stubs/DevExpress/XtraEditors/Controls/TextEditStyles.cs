// Stand-in for DevExpress.XtraEditors.Controls TextEditStyles enum.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Whether the text box of a button editor accepts typing (Standard) or the value can only be picked from its list (DisableTextEditor).
    /// </summary>
    public enum TextEditStyles
    {
        Standard, DisableTextEditor
    }
}
