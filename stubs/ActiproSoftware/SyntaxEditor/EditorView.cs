// Stand-in for Actipro SyntaxEditor: EditorView, the view of a SyntaxEditor that edits the text at its selection.
using System;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// The editing commands of an editor, carried out on its selection (a change goes into the
    /// editor's document like typing does).
    /// </summary>
    public class EditorView
    {
        #region Fields

        private readonly TextBox _textBox;

        #endregion

        #region Constructor

        internal EditorView(TextBox textBox)
        {
            _textBox = textBox;
        }

        #endregion

        #region Methods

        /// <summary>Selects the whole text.</summary>
        public void SelectAll()
        {
            _textBox.SelectAll();
        }

        /// <summary>Deletes the selection, or the character after the caret when nothing is selected.</summary>
        public void Delete()
        {
            if (_textBox.SelectionLength == 0 && _textBox.SelectionStart < _textBox.TextLength)
                _textBox.SelectionLength = 1;
            _textBox.SelectedText = string.Empty;
        }

        /// <summary>Puts a tab before every line the selection touches.</summary>
        public void Indent()
        {
            ChangeLines(delegate(string line) { return "\t" + line; });
        }

        /// <summary>Takes a tab, or up to four spaces, from the start of every line the selection touches.</summary>
        public void Outdent()
        {
            ChangeLines(delegate(string line)
            {
                if (line.StartsWith("\t"))
                    return line.Substring(1);
                int spaces = 0;
                while (spaces < 4 && spaces < line.Length && line[spaces] == ' ')
                    spaces++;
                return line.Substring(spaces);
            });
        }

        /// <summary>
        /// Replaces the whole lines of the selection through change and selects them. The selection's
        /// length is taken from its text: the text box can report a longer SelectionLength once it spans
        /// line breaks.
        /// </summary>
        private void ChangeLines(Func<string, string> change)
        {
            string text = _textBox.Text;
            int length = _textBox.SelectedText.Length;
            int start = _textBox.SelectionStart == 0 ? 0 : text.LastIndexOf('\n', _textBox.SelectionStart - 1) + 1;
            int end = Math.Min(_textBox.SelectionStart + length, text.Length);
            if (length > 0 && text[end - 1] == '\n')
                end--;
            int lineEnd = text.IndexOf('\n', end);
            if (lineEnd < 0)
                lineEnd = text.Length;
            string[] lines = text.Substring(start, lineEnd - start).Split('\n');
            for (int i = 0; i < lines.Length; i++)
                lines[i] = change(lines[i]);
            string block = string.Join("\n", lines);
            _textBox.Select(start, lineEnd - start);
            _textBox.SelectedText = block;
            _textBox.Select(start, block.Length);
        }

        #endregion
    }
}
