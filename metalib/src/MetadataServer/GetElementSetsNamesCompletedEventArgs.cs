namespace metalib.MetadataServer
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <summary>
    /// Result of the asynchronous GetElementSetsNames call, handed to GetElementSetsNamesCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class GetElementSetsNamesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal GetElementSetsNamesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public ServerMetadataElementSetName[] Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (ServerMetadataElementSetName[])_results[0];
            }
        }
    }
}
