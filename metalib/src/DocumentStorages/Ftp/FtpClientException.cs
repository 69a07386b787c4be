using System;

namespace metalib.DocumentStorages.Ftp
{
    /// <summary>
    /// A failed FTP transfer, with the server's or the network's error as inner exception.
    /// </summary>
    public class FtpClientException : Exception
    {
        public FtpClientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
