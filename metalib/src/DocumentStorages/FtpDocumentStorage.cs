/*
 * Represents a document kept on an FTP server. Its URL is the server root joined with a relative
 * path. CreateLocalCopy downloads the file to a temporary local copy, and Save uploads that copy
 * back to the same relative path.
 */
using System;
using System.IO;
using metalib.DocumentStorages.Ftp;

namespace metalib.DocumentStorages
{
    public class FtpDocumentStorage : BaseDocumentStorage
    {
        private Uri _relativeUri;
        private FTP _ftpClient;

        public FtpDocumentStorage(FTP ftpClient, Uri relativeUri)
            :base(new Uri(new Uri("ftp://" + ftpClient.server + "/"), relativeUri))
        {
            FtpClient = ftpClient;
            RelativeUri = relativeUri;
        }

        public FtpDocumentStorage()
        {
        }

        #region Properties

        private Uri RelativeUri
        {
            get { return _relativeUri; }
            set { _relativeUri = value; }
        }

        public FTP FtpClient
        {
            get { return _ftpClient; }
            set { _ftpClient = value; }
        }

        #endregion Properties

        #region BaseDocumentStorage implementation

        protected override void CreateLocalCopy()
        {
            base.CreateLocalCopy();

            // A new GUID name keeps separate copies apart and keeps the original extension, such
            // as .doc.
            LocalCopyPath = Path.Combine(System.IO.Path.GetTempPath(),
                    Guid.NewGuid() + System.IO.Path.GetExtension(RelativeUri.ToString()));

            FtpClient.OpenDownload(RelativeUri.ToString(), LocalCopyPath);
            // Each DoDownload call moves part of the file, and the empty loop repeats until it
            // returns zero or less.
            while(FtpClient.DoDownload() > 0){}
        }

        public override void Save()
        {
            FtpClient.OpenUpload(LocalCopyPath, RelativeUri.ToString());
            while (FtpClient.DoUpload() > 0) { }
        }

        public override bool CanBeNavigated
        {
            get
            {
                return false;
            }
        }

        #endregion BaseDocumentStorage implementation
    }
}
