/*
 * Plain data record for one item of a SharePoint list, holding its owning list, its title and its
 * ID as a string; every field can be set freely.
 */
using System.Diagnostics;

namespace metalib.DocumentStorages.Sharepoint
{
    /// <summary>
    /// One item of a list, found by its ID.
    /// </summary>
    [DebuggerDisplay("{Id}, {Title}")]
    public class SharepointListItem
    {
        #region Fields

        /// <summary>
        /// Back-reference to the owning list; nothing here keeps it consistent with that list's own
        /// items.
        /// </summary>
        private SharepointList _list;
        private string _title;
        private string _id;

        #endregion Fields

        #region Properties

        public SharepointList List
        {
            get { return _list; }
            set { _list = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        #endregion Properties
    }
}
