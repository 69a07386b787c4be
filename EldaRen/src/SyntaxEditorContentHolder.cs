/*
 * Wraps an Actipro SyntaxEditor document so it can be used through ITextContentHolder, passing
 * text reads, edits and file load/save straight to that document. Every edit goes through as
 * non-undoable.
 */
using metalib.Documents;
using ActiproSoftware.SyntaxEditor;

namespace EldaRen
{
    class SyntaxEditorContentHolder : ITextContentHolder
    {
        ActiproSoftware.SyntaxEditor.Document _document;

        public SyntaxEditorContentHolder(ActiproSoftware.SyntaxEditor.Document actiproDocument)
        {
            Document = actiproDocument;
        }

        #region ITextContentHolder メンバ

        private ActiproSoftware.SyntaxEditor.Document Document
        {
            get { return _document; }
            set { _document = value; }
        }

        public string Content
        {
            get
            {
                // Lines are joined with the platform's newline here, while SaveTo always writes
                // CRLF.
                return Document.GetText(LineTerminator.NewLine);
            }
            set
            {
                Document.Text = value;
            }
        }

        public void InsertText(int offset, string text)
        {
            // Non-undoable means this change is not recorded in the editor's own undo history.
            Document.InsertText(DocumentModificationType.NonUndoable, offset, text);
        }
        public void DeleteText(int offset, int length)
        {
            Document.DeleteText(DocumentModificationType.NonUndoable, offset, length);
        }
        public void ReplaceText(int offset, int length, string text)
        {
            Document.ReplaceText(DocumentModificationType.NonUndoable, offset, length, text);
        }
        public void SaveTo(string path)
        {
            Document.SaveFile(path, LineTerminator.CrLf);
            // Reset after the save so the document counts as unchanged until it is edited again.
            Document.Modified = false;
        }

        public void LoadFrom(string path)
        {
            Document.LoadFile(path);
        }

        #endregion

        #region ITextContentHolder メンバ

        public bool HasBuiltInUndoRedoSupport
        {
            // Fixed at true for every instance.
            get { return true; }
        }

        #endregion
    }

}
