namespace metalib.MetadataServer
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <summary>
    /// Result of the asynchronous GetElementSetTimestamp call, handed to GetElementSetTimestampCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class GetElementSetTimestampCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal GetElementSetTimestampCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public long Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (long)_results[0];
            }
        }
    }
}
