using metalib.Documents;

namespace metalib.Parsers
{
    /// <summary>
    /// Base of the parsers that read metadata from the text of a document and write changes back
    /// into it through its content holder.
    /// </summary>
    public abstract class TextDocumentParser : BaseDocumentParser
    {
        protected TextDocumentParser(TextDocument document)
            : base(document)
        {
        }

        public new TextDocument Document
        {
            get { return (TextDocument)base.Document; }
        }
    }
}
