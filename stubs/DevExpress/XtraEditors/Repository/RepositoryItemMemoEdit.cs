// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemMemoEdit: settings of a multi-line text cell editor.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Memo editor: a multi-line text box opened over the cell, LinesCount lines tall.
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        #region Constructors
        public RepositoryItemMemoEdit()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// True: Enter starts a new line (Ctrl+Enter ends the edit); false: Enter ends the edit.
        /// </summary>
        public bool AcceptsReturn { get; set; }

        public int LinesCount { get; set; }
        #endregion

        #region Internal
        internal override BaseEdit CreateEditor()
        {
            TextEdit editor = new TextEdit();
            editor.MakeMemo(AcceptsReturn, LinesCount);
            return editor;
        }
        #endregion
    }
}
