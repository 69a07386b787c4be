namespace metalib
{
    using System.Collections.Generic;

    /// <summary>
    /// A &lt;meta&gt; tag of an HTML page. Content is the tag's content attribute and the element's
    /// Value.
    /// </summary>
    public class HtmlMetaElement : BaseMetadataElement
    {
        private string _httpEquiv;
        private string _scheme;
        private string _charset;

        public HtmlMetaElement(string documentUrl)
            : this(documentUrl, null)
        {
        }

        public HtmlMetaElement(string documentUrl, IDictionary<string, object> documentProperties)
            : base(documentUrl, documentProperties)
        {
        }

        public override string ElementType
        {
            get { return "HTML"; }
        }

        public string Content
        {
            get { return Value; }
            set { Value = value; }
        }

        public string HttpEquiv
        {
            get { return _httpEquiv; }
            set { _httpEquiv = value; }
        }

        public string Scheme
        {
            get { return _scheme; }
            set { _scheme = value; }
        }

        public string Charset
        {
            get { return _charset; }
            set { _charset = value; }
        }

        /// <summary>
        /// The tag's text as it stood in the page when it was read; null for a new element.
        /// </summary>
        internal string OriginalTag { get; set; }

        /// <summary>
        /// The tag's text as this element would have written it when it was read. A tag is
        /// rewritten only when the element now writes something else.
        /// </summary>
        internal string OriginalMarkup { get; set; }

        /// <summary>
        /// The lang attribute's text and the language read from it, so an unchanged language is
        /// written back as it was.
        /// </summary>
        internal string OriginalLanguageText { get; set; }

        internal Language OriginalLanguage { get; set; }
    }
}
