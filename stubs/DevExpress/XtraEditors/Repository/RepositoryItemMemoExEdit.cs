// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemMemoExEdit: settings of a memo pop-up cell editor.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Memo pop-up editor: a one-line text box whose button drops a large multi-line box; the
    /// text typed there is put back when the pop-up closes.
    /// </summary>
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEditBase
    {
        #region Constructors
        public RepositoryItemMemoExEdit()
        {
        }
        #endregion

        #region Properties
        public bool AcceptsReturn { get; set; }
        #endregion

        #region Internal
        internal override string Glyph => "\u2026";

        internal override void DropDown(TextEdit editor)
        {
            TextBox memo = new TextBox();
            memo.Multiline = true;
            memo.AcceptsReturn = AcceptsReturn;
            memo.ScrollBars = ScrollBars.Vertical;
            memo.Size = new Size(System.Math.Max(editor.Width, 320), 160);
            memo.Text = editor.Text;
            ToolStripDropDown dropDown = DxPopup.Show(editor, memo, null);
            dropDown.Closed += delegate { editor.Text = memo.Text; };
        }
        #endregion
    }
}
