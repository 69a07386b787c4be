namespace metalib.SharePointLists
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;

    /// <summary>
    /// Result of the asynchronous AddList call, handed to AddListCompletedEventHandler.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.1")]
    public class AddListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal AddListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
