// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemHyperLinkEdit: settings of a hyperlink cell editor.
using System.Diagnostics;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Hyperlink editor: the text is shown as a link and the button opens it with the shell.
    /// </summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEditBase
    {
        #region Constructors
        public RepositoryItemHyperLinkEdit()
        {
        }
        #endregion

        #region Internal
        internal override string Glyph => "\u2197";

        internal override TextEdit NewEditor()
        {
            TextEdit editor = new TextEdit();
            editor.MakeLink();
            return editor;
        }

        internal override void DropDown(TextEdit editor)
        {
            if (editor.Text.Trim().Length > 0)
            {
                Process.Start(editor.Text.Trim());
            }
        }
        #endregion
    }
}
