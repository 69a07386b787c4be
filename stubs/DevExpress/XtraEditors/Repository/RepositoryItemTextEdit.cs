// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemTextEdit: settings of a text cell editor.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Plain text editor settings; the editor is a TextEdit.
    /// </summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        #region Constructors
        public RepositoryItemTextEdit()
        {
        }
        #endregion
    }
}
