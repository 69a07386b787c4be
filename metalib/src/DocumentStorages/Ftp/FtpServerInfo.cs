using System.Reflection;

namespace metalib.DocumentStorages.Ftp
{
    /// <summary>
    /// An FTP server kept in the settings, listed by its address.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class FtpServerInfo
    {
        private string _server = "";

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }
    }
}
