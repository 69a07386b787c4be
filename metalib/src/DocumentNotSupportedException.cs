namespace metalib
{
    using System;

    /// <summary>
    /// Thrown when no configured document type plugin can open a document. It derives from
    /// NotSupportedException, so one handler also covers unsupported extensions.
    /// </summary>
    public class DocumentNotSupportedException : NotSupportedException
    {
        private readonly Uri _url;

        public DocumentNotSupportedException(Uri url)
            : base(string.Format("Document {0} is not supported", url))
        {
            _url = url;
        }

        public Uri Url
        {
            get { return _url; }
        }
    }
}
