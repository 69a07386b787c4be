using metalib.Parsers.XmpParsers;
using metalib.Documents;
using EldaRen.Common;
using metalib.Tables;

namespace metalib.Parsers.XmpParsers
{
    /// <summary>
    /// Specialises XmpDocumentParser for audio files; all behaviour comes from the base class.
    /// </summary>
    class AudioXmpDocumentParser :XmpDocumentParser
    {
         public AudioXmpDocumentParser( XmpDocument xmpDocument)
            : base(xmpDocument)
        {
        }
    }
}
