/*
 * Declares a PDF XMP parser that adds no behavior and only passes its XmpDocument to the
 * XmpDocumentParser base constructor.
 */
using metalib.Parsers.XmpParsers;
using metalib.Documents;

namespace metalib.Parsers.XmpParsers
{
    class PdfXmpDocumentParser :XmpDocumentParser
    {
        public PdfXmpDocumentParser( XmpDocument xmpDocument)
            : base(xmpDocument)
        {
        }
    }
}
