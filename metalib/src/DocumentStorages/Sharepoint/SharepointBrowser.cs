using System;
using System.Net;

namespace metalib.DocumentStorages.Sharepoint
{
    /// <summary>
    /// Connection to one SharePoint server: its root address and the credentials every request
    /// to it is made with.
    /// </summary>
    public class SharepointBrowser
    {
        #region Fields

        private Uri _serverUrl;
        private ICredentials _credentials;

        #endregion Fields

        #region Properties

        public Uri ServerUrl
        {
            get { return _serverUrl; }
            set { _serverUrl = value; }
        }

        public ICredentials Credentials
        {
            get { return _credentials; }
            set { _credentials = value; }
        }

        #endregion Properties
    }
}
