/*
 * Holds one property read from a file's XMP packet: its value, its name, the schema namespace it
 * belongs to and its XMP option flags. The document URL and property dictionary go to the base
 * class. The element type is always reported as "XML/RDF". The class is abstract, so concrete
 * subclasses choose which kind of XMP value is being wrapped.
 */
namespace metalib
{
    using System.Collections.Generic;
    using SE.Halligang.CsXmpToolkit;

    /// <summary>
    /// A property of a file's XMP packet: its schema namespace and XMP option flags.
    /// </summary>
    public abstract class XmpMetaDataElement : BaseMetadataElement
    {
        private readonly string _xmpSchemaNS;
        private readonly PropertyFlags _xmpOptions;

        protected XmpMetaDataElement(string value, string schemaNs, string name, PropertyFlags options, string documentUrl, IDictionary<string, object> documentProperties)
            : base(documentUrl, documentProperties)
        {
            // The base constructor has already run with the URL and the properties, so Value and
            // Name are set on a fully built base.
            Value = value;
            Name = name;
            _xmpSchemaNS = schemaNs;
            _xmpOptions = options;
        }

        public override string ElementType
        {
            get { return "XML/RDF"; }
        }

        public string XmpSchemaNS
        {
            get { return _xmpSchemaNS; }
        }

        public PropertyFlags XmpOptions
        {
            get { return _xmpOptions; }
        }
    }
}
