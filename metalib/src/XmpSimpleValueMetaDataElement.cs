/*
 * Concrete form of the XMP element for a single value. It adds no state of its own and forwards
 * all six arguments unchanged to the base constructor.
 */
namespace metalib
{
    using System.Collections.Generic;
    using SE.Halligang.CsXmpToolkit;

    /// <summary>
    /// An XMP property with a single value.
    /// </summary>
    public class XmpSimpleValueMetaDataElement : XmpMetaDataElement
    {
        public XmpSimpleValueMetaDataElement(string value, string schemaNs, string name, PropertyFlags options, string documentUrl, IDictionary<string, object> documentProperties)
            : base(value, schemaNs, name, options, documentUrl, documentProperties)
        {
        }
    }
}
