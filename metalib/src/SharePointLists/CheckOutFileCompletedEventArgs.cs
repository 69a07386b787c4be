namespace metalib.SharePointLists
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <summary>
    /// Result of the asynchronous CheckOutFile call, handed to CheckOutFileCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class CheckOutFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal CheckOutFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
