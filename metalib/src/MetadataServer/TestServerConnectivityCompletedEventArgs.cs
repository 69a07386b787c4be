namespace metalib.MetadataServer
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <summary>
    /// Result of the asynchronous TestServerConnectivity call, handed to TestServerConnectivityCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class TestServerConnectivityCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal TestServerConnectivityCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (bool)_results[0];
            }
        }
    }
}
