namespace metalib
{
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// A Dublin Core element of an RDF/XML document. Language null means no xml:lang.
    /// </summary>
    public class RdfMetadataElement : BaseMetadataElement
    {
        private XmlNode _originalNode;
        private string _resourceUrl;

        public RdfMetadataElement(string documentUrl, IDictionary<string, object> documentProperties)
            : base(documentUrl, documentProperties)
        {
        }

        public override string ElementType
        {
            get { return "XML/RDF"; }
        }

        /// <summary>
        /// The dc:* node the element was read from; null for a new element.
        /// </summary>
        public XmlNode OriginalNode
        {
            get { return _originalNode; }
            set { _originalNode = value; }
        }

        /// <summary>
        /// The rdf:about of the rdf:Description that holds the element.
        /// </summary>
        public string ResourceUrl
        {
            get { return _resourceUrl; }
            set { _resourceUrl = value; }
        }
    }
}
