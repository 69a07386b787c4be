namespace metalib.MetadataServer
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <summary>
    /// Result of the asynchronous GetElementSetByID call, handed to GetElementSetByIDCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class GetElementSetByIDCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal GetElementSetByIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public ServerMetadataElementSet Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (ServerMetadataElementSet)_results[0];
            }
        }
    }
}
