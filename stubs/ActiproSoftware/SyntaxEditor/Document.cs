// Stand-in for Actipro SyntaxEditor: Document, the text buffer edited by a SyntaxEditor.
using System;
using System.IO;
using System.Text;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// A text document. Line ends are kept as "\n" (offsets count them as one character); files are read
    /// in their own encoding and saved back in it with the requested line ends. Every change sets
    /// <see cref="Modified"/>, loading a file clears it.
    /// </summary>
    public class Document
    {
        #region Fields

        private readonly StringBuilder _text = new StringBuilder();
        private Encoding _encoding = new UTF8Encoding(false);

        /// <summary>Raised after every change of the text (for the editors showing the document).</summary>
        internal event EventHandler Changed;

        #endregion

        #region Properties

        /// <summary>Gets or sets the whole text.</summary>
        public string Text
        {
            get { return _text.ToString(); }
            set { Assign(value, true); }
        }

        /// <summary>Gets or sets whether the text changed since it was loaded (or since this was cleared).</summary>
        public bool Modified { get; set; }

        #endregion

        #region Methods

        /// <summary>Returns the text with the given line ends.</summary>
        public string GetText(LineTerminator terminator)
        {
            string text = _text.ToString();
            return terminator == LineTerminator.CrLf ? text.Replace("\n", "\r\n") : text;
        }

        /// <summary>Inserts text at an offset.</summary>
        public void InsertText(DocumentModificationType type, int offset, string text)
        {
            _text.Insert(offset, Normalize(text));
            OnChanged();
        }

        /// <summary>Deletes text at an offset.</summary>
        public void DeleteText(DocumentModificationType type, int offset, int length)
        {
            _text.Remove(offset, length);
            OnChanged();
        }

        /// <summary>Replaces a range of text.</summary>
        public void ReplaceText(DocumentModificationType type, int offset, int length, string text)
        {
            _text.Remove(offset, length);
            _text.Insert(offset, Normalize(text));
            OnChanged();
        }

        /// <summary>Saves the text with the given line ends in the encoding it was loaded with (UTF-8 for new text).</summary>
        public void SaveFile(string path, LineTerminator terminator)
        {
            File.WriteAllText(path, GetText(terminator), _encoding);
        }

        /// <summary>Loads a file (encoding from its byte order mark, else UTF-8) and clears <see cref="Modified"/>.</summary>
        public void LoadFile(string path)
        {
            using (StreamReader reader = new StreamReader(path, new UTF8Encoding(false), true))
            {
                string text = reader.ReadToEnd();
                _encoding = reader.CurrentEncoding;
                Assign(text, false);
            }
        }

        #endregion

        #region Internal

        /// <summary>Replaces the whole text and sets <see cref="Modified"/>.</summary>
        internal void Assign(string text, bool modified)
        {
            _text.Length = 0;
            _text.Append(Normalize(text));
            Modified = modified;
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        private void OnChanged()
        {
            Modified = true;
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        private static string Normalize(string text)
        {
            return (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
        }

        #endregion
    }
}
