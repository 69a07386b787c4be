// Stand-in for the DevExpress repository item collection (GridControl.RepositoryItems).
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The editor settings a grid owns.
    /// </summary>
    public class RepositoryItemCollection
    {
        #region Fields
        internal readonly List<RepositoryItem> _list = new List<RepositoryItem>();
        #endregion

        #region Methods
        public void AddRange(RepositoryItem[] items)
        {
            _list.AddRange(items);
        }
        #endregion
    }
}
