/*
 * Holds two FTP logging settings, an on/off flag and a log file path, as a plain mutable object;
 * nothing here checks that a path is set when logging is on.
 */
using System.Reflection;

namespace metalib.DocumentStorages.Ftp
{
    /// <summary>
    /// Whether FTP traffic is logged, and to which file.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class FtpLoggingInfo
    {
        private bool _logging;
        /// <summary>
        /// Starts as an empty string rather than null; the two-argument constructor and the setter
        /// store whatever they are given, null included.
        /// </summary>
        private string _logFilePath = "";

        public FtpLoggingInfo()
        {
        }

        public FtpLoggingInfo(bool logging, string logFilePath)
        {
            _logging = logging;
            _logFilePath = logFilePath;
        }

        public bool Logging
        {
            get { return _logging; }
            set { _logging = value; }
        }

        public string LogFilePath
        {
            get { return _logFilePath; }
            set { _logFilePath = value; }
        }
    }
}
