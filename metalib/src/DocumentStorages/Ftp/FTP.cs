/*
 * Moves one file between local disk and an FTP server in chunks, keeping the transfer's state in
 * fields across calls. OpenDownload or OpenUpload builds a request against server and opens a
 * source stream and a destination stream. The caller then calls DoDownload or DoUpload repeatedly,
 * each call moving at most one chunk, until it returns 0. Reaching the end closes both streams,
 * and an upload also fetches the server's response to finish. One instance holds only one transfer
 * at a time.
 */
using System;
using System.IO;
using System.Net;

namespace metalib.DocumentStorages.Ftp
{
    /// <summary>
    /// FTP client that moves one file at a time in chunks: Open… starts the transfer, Do… moves
    /// the next chunk and returns its size, 0 once the transfer is complete.
    /// </summary>
    public class FTP
    {
        #region Fields

        /// <summary>
        /// Host name (and port) of the server.
        /// </summary>
        public string server;

        /// <summary>
        /// This is 65,536 bytes per call. A 150,000-byte file moves as 65536, 65536 and 18928, and
        /// the next call returns 0.
        /// </summary>
        private const int ChunkSize = 64 * 1024;
        /// <summary>
        /// Set only by downloads, so Close can release it; it is null during uploads.
        /// </summary>
        private WebResponse _response;
        private Stream _source;
        private Stream _destination;
        /// <summary>
        /// Non-null from OpenUpload until the final DoUpload. It marks an upload still waiting for
        /// the server's reply.
        /// </summary>
        private FtpWebRequest _uploadRequest;

        #endregion Fields

        #region Public methods

        public void OpenDownload(string remotePath, string localPath)
        {
            FtpWebRequest request = CreateRequest(remotePath, WebRequestMethods.Ftp.DownloadFile);
            try
            {
                _response = request.GetResponse();
                _source = _response.GetResponseStream();
            }
            catch (WebException ex)
            {
                throw new FtpClientException(string.Format("Failed to download {0}", remotePath), ex);
            }
            // The local file is created only after the server has responded, so a failed request
            // creates no file.
            _destination = File.Create(localPath);
        }

        public long DoDownload()
        {
            return Transfer();
        }

        public void OpenUpload(string localPath, string remotePath)
        {
            FtpWebRequest request = CreateRequest(remotePath, WebRequestMethods.Ftp.UploadFile);
            // The local file is opened before the request stream, so a missing file fails before
            // any connection is made.
            _source = File.OpenRead(localPath);
            try
            {
                _destination = request.GetRequestStream();
            }
            catch (WebException ex)
            {
                // The local file is closed here because no Transfer will run to close it.
                _source.Close();
                throw new FtpClientException(string.Format("Failed to upload {0}", remotePath), ex);
            }
            // Clears a response left by an earlier download so a later Close does not close it
            // again.
            _response = null;
            _uploadRequest = request;
        }

        public long DoUpload()
        {
            long count = Transfer();
            // A count of 0 means Transfer has already closed both streams, which ends the upload
            // data. GetResponse then collects the server's reply.
            if (count == 0 && _uploadRequest != null)
            {
                try
                {
                    _uploadRequest.GetResponse().Close();
                }
                catch (WebException ex)
                {
                    throw new FtpClientException("Failed to complete the upload", ex);
                }
                finally
                {
                    // Cleared even on failure, so a later call that returns 0 does not ask for the
                    // response again.
                    _uploadRequest = null;
                }
            }
            return count;
        }

        #endregion Public methods

        #region Private methods

        private FtpWebRequest CreateRequest(string remotePath, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(new Uri("ftp://" + server + "/"), remotePath));
            request.Method = method;
            request.UseBinary = true;
            return request;
        }

        /// <summary>
        /// Copies one chunk from the source to the destination; closes both when nothing is left.
        /// </summary>
        private long Transfer()
        {
            byte[] buffer = new byte[ChunkSize];
            int count;
            try
            {
                // A read may return fewer than ChunkSize bytes before the end; only 0 ends the
                // transfer.
                count = _source.Read(buffer, 0, buffer.Length);
                if (count > 0)
                {
                    _destination.Write(buffer, 0, count);
                    return count;
                }
            }
            catch (WebException ex)
            {
                // The streams are closed before the wrapped exception is thrown.
                Close();
                throw new FtpClientException("FTP transfer failed", ex);
            }
            Close();
            return 0;
        }

        private void Close()
        {
            _source.Close();
            _destination.Close();
            if (_response != null)
            {
                _response.Close();
                _response = null;
            }
        }

        #endregion Private methods
    }
}
