// Stand-in for DevExpress.XtraEditors.Controls ButtonPredefines enum.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Kind of glyph on an editor button.
    /// </summary>
    public enum ButtonPredefines
    {
        Combo
    }
}
