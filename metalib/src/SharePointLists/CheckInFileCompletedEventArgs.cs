namespace metalib.SharePointLists
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <summary>
    /// Result of the asynchronous CheckInFile call, handed to CheckInFileCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class CheckInFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal CheckInFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
