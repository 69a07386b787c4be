namespace metalib
{
    using System.Collections.Generic;

    /// <summary>
    /// Shared state of the elements that parsers read from documents: the document's URL and
    /// properties, and the element's name, value and language. Each kind names its element type.
    /// </summary>
    public abstract class BaseMetadataElement : IMetadataElement
    {
        private readonly IDictionary<string, object> _documentProperties;
        private string _documentUrl;
        private string _name;
        private string _value;
        private Language _language;

        /// <summary>
        /// Without document properties the element gets an empty set of its own.
        /// </summary>
        protected BaseMetadataElement(string documentUrl, IDictionary<string, object> documentProperties)
        {
            _documentUrl = documentUrl;
            _documentProperties = documentProperties ?? new Dictionary<string, object>();
        }

        public abstract string ElementType { get; }

        public IDictionary<string, object> DocumentProperties
        {
            get { return _documentProperties; }
        }

        public string DocumentUrl
        {
            get { return _documentUrl; }
            set { _documentUrl = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public Language Language
        {
            get { return _language; }
            set { _language = value; }
        }
    }
}
