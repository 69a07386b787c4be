/*
 * Holds a SharePoint web's title and URL along with a SharepointBrowser reference, as a plain data
 * holder with no logic.
 */
using System.Diagnostics;

namespace metalib.DocumentStorages.Sharepoint
{
    [DebuggerDisplay("{Title}, {Url}")]
    public class SharepointWeb
    {
        #region Fields

        private string _title;
        private string _url;
        private SharepointBrowser _browser;

        #endregion Fields

        #region Properties

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public SharepointBrowser Browser
        {
            get { return _browser; }
            set { _browser = value; }
        }

        #endregion Properties        
    }
}
