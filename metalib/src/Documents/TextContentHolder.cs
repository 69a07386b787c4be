using System.IO;
using System.Text;

namespace metalib.Documents
{
    /// <summary>
    /// Holds the text of a document in memory, for a document that no editor shows. The file's
    /// encoding is kept for saving; a file without a byte order mark is read as UTF-8.
    /// </summary>
    public class TextContentHolder : ITextContentHolder
    {
        private StringBuilder _content = new StringBuilder();
        private Encoding _encoding = new UTF8Encoding(false);

        public string Content
        {
            get { return _content.ToString(); }
            set { _content = new StringBuilder(value); }
        }

        public void InsertText(int offset, string text)
        {
            _content.Insert(offset, text);
        }

        public void DeleteText(int offset, int length)
        {
            _content.Remove(offset, length);
        }

        public void ReplaceText(int offset, int length, string text)
        {
            _content.Remove(offset, length);
            _content.Insert(offset, text);
        }

        public void SaveTo(string path)
        {
            File.WriteAllText(path, Content, _encoding);
        }

        public void LoadFrom(string path)
        {
            using (StreamReader reader = new StreamReader(path, _encoding, true))
            {
                Content = reader.ReadToEnd();
                _encoding = reader.CurrentEncoding;
            }
        }

        public bool HasBuiltInUndoRedoSupport
        {
            get { return false; }
        }
    }
}
