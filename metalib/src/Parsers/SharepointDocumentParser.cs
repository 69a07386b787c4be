/*
 * Parser for SharePoint documents that adds nothing to BaseDocumentParser's behavior.
 */
using metalib.Documents;

namespace metalib.Parsers
{
    class SharepointDocumentParser :BaseDocumentParser
    {
        public SharepointDocumentParser(SharepointDocument document)
            :base(document)
        {}
    }
}
