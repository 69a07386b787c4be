/*
 * Declares an audio XMP parser that adds no behavior and only passes its XmpDocument to the
 * XmpDocumentParser base constructor.
 */
using metalib.Parsers.XmpParsers;
using metalib.Documents;

namespace metalib.Parsers.XmpParsers
{
    class AudioXmpDocumentParser :XmpDocumentParser
    {
         public AudioXmpDocumentParser( XmpDocument xmpDocument)
            : base(xmpDocument)
        {
        }
    }
}
