using metalib.DocumentStorages;
using metalib.Parsers;

namespace metalib.Documents
{
    /// <summary>
    /// An HTML page, whose metadata are its &lt;meta&gt; tags.
    /// </summary>
    public class HtmlDocument : TextDocument
    {
        private BaseDocumentParser _parser;

        public HtmlDocument(BaseDocumentStorage storage)
            : base(storage)
        {
        }

        public override BaseDocumentParser Parser
        {
            get
            {
                if (_parser == null)
                {
                    _parser = new HtmlDocumentParser(this);
                }
                return _parser;
            }
        }

        public override bool CanBePreviewedInBrowser
        {
            get { return true; }
        }

        /// <summary>
        /// HTML elements, and those of the storage; not the RDF elements of other text documents.
        /// </summary>
        public override bool IsElementTypeSupported(string elementType)
        {
            return elementType == "HTML" || Storage.IsElementTypeSupported(elementType);
        }
    }
}
