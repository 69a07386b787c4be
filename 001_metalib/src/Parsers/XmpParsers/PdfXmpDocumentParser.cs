using metalib.Parsers.XmpParsers;
using metalib.Documents;
using EldaRen.Common;
using metalib.Tables;

namespace metalib.Parsers.XmpParsers
{
    /// <summary>
    /// Specialises XmpDocumentParser for PDF files; all behaviour comes from the base class.
    /// </summary>
    class PdfXmpDocumentParser :XmpDocumentParser
    {
        public PdfXmpDocumentParser( XmpDocument xmpDocument)
            : base(xmpDocument)
        {
        }
    }
}
