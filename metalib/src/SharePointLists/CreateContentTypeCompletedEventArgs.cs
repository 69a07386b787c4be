namespace metalib.SharePointLists
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    /// <summary>
    /// Result of the asynchronous CreateContentType call, handed to CreateContentTypeCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class CreateContentTypeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal CreateContentTypeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)_results[0];
            }
        }
    }
}
