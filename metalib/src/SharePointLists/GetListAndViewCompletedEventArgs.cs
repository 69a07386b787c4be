namespace metalib.SharePointLists
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;

    /// <summary>
    /// Result of the asynchronous GetListAndView call, handed to GetListAndViewCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class GetListAndViewCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal GetListAndViewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public XmlNode Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (XmlNode)_results[0];
            }
        }
    }
}
