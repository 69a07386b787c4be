// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemPictureEdit: an image cell.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Picture editor settings: columns with this editor show their Image values as pictures.
    /// </summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        #region Constructors
        public RepositoryItemPictureEdit()
        {
        }
        #endregion
    }
}
