// Stand-in for DevExpress.XtraEditors.Controls EditorButton: a button of a button editor.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// A button declared on a button editor. Combo, date, memo-popup and hyperlink editors always
    /// show their drop-down button, so the declaration is kept only.
    /// </summary>
    public class EditorButton
    {
        #region Fields
        internal readonly ButtonPredefines _kind;
        #endregion

        #region Constructors
        public EditorButton(ButtonPredefines kind)
        {
            _kind = kind;
        }
        #endregion
    }
}
