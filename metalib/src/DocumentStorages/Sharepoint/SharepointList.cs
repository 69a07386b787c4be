using System.Diagnostics;

namespace metalib.DocumentStorages.Sharepoint
{
    /// <summary>
    /// A list or document library of a site. Name is what Lists.asmx takes, Title the list's
    /// segment in the site's address.
    /// </summary>
    [DebuggerDisplay("{Title}, {Name}")]
    public class SharepointList
    {
        #region Fields

        private SharepointWeb _web;
        private string _title;
        private string _name;

        #endregion Fields

        #region Properties

        public SharepointWeb Web
        {
            get { return _web; }
            set { _web = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #endregion Properties
    }
}
