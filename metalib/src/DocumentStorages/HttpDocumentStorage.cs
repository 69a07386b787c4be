/*
 * Represents a document reached over HTTP with the current user's default credentials.
 * CreateLocalCopy downloads the URL into a temporary file, and Save sends that file back to the
 * same URL with a PUT request. Both copy in 64 KB chunks, so the whole document is never held in
 * memory at once.
 */
using System.Net;
using System.IO;
using System;

namespace metalib.DocumentStorages
{
    public class HttpDocumentStorage : BaseDocumentStorage
    {
        #region Constructors

        internal HttpDocumentStorage(Uri url)
            :base(url)
        { }

        #endregion Constructors

        #region BaseDocumentStorage implementation

        protected override void CreateLocalCopy()
        {

            // GetTempFileName creates an empty file, so OpenWrite writes from its start.
            // LocalCopyPath is set before the request, so it names the file even if the download
            // then throws.
            string localCopy = Path.GetTempFileName();
            LocalCopyPath = localCopy;
            WebRequest webRequest = WebRequest.Create(Url);
            webRequest.Credentials = CredentialCache.DefaultCredentials;
            using (WebResponse webResponse = webRequest.GetResponse())
            using (Stream source = webResponse.GetResponseStream())
            using (Stream destination = File.OpenWrite(localCopy))
            {
                const int BUFFER_SIZE = 1024 * 64;
                byte[] buffer = new byte[BUFFER_SIZE];
                int bytesRead;
                while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    destination.Write(buffer, 0, bytesRead);
                }
            }

            // Unlike the FTP storage, the base step here runs only after the file is fully written
            // to disk.
            base.CreateLocalCopy();
        }

        public override void Save()
        {
            WebRequest webRequest = WebRequest.Create(Url);
            webRequest.Credentials = CredentialCache.DefaultCredentials;
            webRequest.Method = "PUT";
            webRequest.ContentType = "text/plain";
            using (Stream destination = webRequest.GetRequestStream())
            using (Stream source = File.OpenRead(LocalCopyPath))
            {
                const int BUFFER_SIZE = 1024 * 64;
                byte[] buffer = new byte[BUFFER_SIZE];
                int bytesRead;
                while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    destination.Write(buffer, 0, bytesRead);
                }
            }
            // Fetching the response completes the PUT, and an HTTP error status surfaces here as a
            // WebException. The response body is not read, so it is closed at once.
            WebResponse webResponse = webRequest.GetResponse();
            webResponse.Close();
        }

        #endregion BaseDocumentStorage implementation
    }
}
