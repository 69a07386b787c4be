/*
 * Collects log messages in a queue and raises events when a message is added or the queue is
 * cleared. TextFileLogger subscribes to its own add event and moves each message from the queue to
 * the end of a file. FtpFileLogger takes that file's path from the FTP logging settings.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace EldaRen
{
    internal class Logger
    {
        #region Events

        public event EventHandler LogRecordAdded;

        void OnLogRecordAdded()
        {
            // Raised with a null sender, whereas LogCleared passes this.
            if (LogRecordAdded != null) LogRecordAdded(null, new EventArgs());
        }

        public Queue<String> PendingLogMessages
        {
            get { return _pendingLogMessages; }
        }

        public void WriteLog(String message)
        {
            // Enqueueing before raising lets handlers dequeue the message they are told about.
            PendingLogMessages.Enqueue(message);
            OnLogRecordAdded();
        }

        public void WriteLogLine(String message)
        {
            WriteLog(message + Environment.NewLine);
        }

        public void WriteLogLine()
        {
            WriteLog(Environment.NewLine);
        }

        internal void ClearLog()
        {
            PendingLogMessages.Clear();
            OnLogCleared();
        }

        public event EventHandler LogCleared;

        void OnLogCleared()
        {
            if (LogCleared != null) LogCleared( this, new EventArgs() );
        }
        
        #endregion - Events

        /// <summary>
        /// Messages leave only through a handler's Dequeue or ClearLog; with no handler they
        /// accumulate.
        /// </summary>
        private Queue<String> _pendingLogMessages = new Queue<String>();
    }

    internal class TextFileLogger : Logger
    {
        private String   _logFile;
        private StreamWriter _writer;
        
        public TextFileLogger()
        {
            LogRecordAdded +=new EventHandler(TextFileLogger_LogRecordAdded);
        }

        public TextFileLogger(string logFilePath, string logFileName)
            : this()
        {
            _logFile = Path.Combine(logFilePath, logFileName);
        }

        public TextFileLogger(String logFile)
            : this()
        {
            _logFile = logFile;
        }

        public virtual String LogFile
        {
            get{return _logFile;}
            set{_logFile = value;}
        }

        StreamWriter Writer
        {
            get { return _writer; }
            set { _writer = value; }
        }

        public void OpenFile()
        {
            Writer = File.CreateText(LogFile);
        }

        void TextFileLogger_LogRecordAdded(object sender, EventArgs e)
        {
            // If File.Open throws, nothing is dequeued, so the next add event writes the older
            // message and the file stays one message behind the queue.
            try
            {
                // Each record reopens the file in append mode and adds WriteLine's break, so
                // WriteLogLine("a") writes "a" followed by two Environment.NewLine sequences.
                StreamWriter writer = new StreamWriter(File.Open(LogFile, FileMode.Append, FileAccess.Write));
                writer.WriteLine(PendingLogMessages.Dequeue());
                writer.Close();
            }
            catch (IOException)
            {
                // File is being used
            }
        }
    }

    internal class FtpFileLogger : TextFileLogger
    {
        public FtpFileLogger()
        {}

        public override String LogFile
        {
            // Read on every access, so each record goes to the path configured at that moment; the
            // inherited setter still stores _logFile, which this getter ignores.
            get { return ApplicationContext.FtpServers.FtpLogging.LogFilePath; }
        }
    }
}
