// Stand-in for Actipro SyntaxEditor: SyntaxEditor, a code editor control built on a multi-line TextBox.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// A plain-text code editor (monospaced, no wrapping) showing and editing a <see cref="Document"/>:
    /// typing changes the document, and changes made through the document appear in the editor.
    /// </summary>
    public class SyntaxEditor : Control
    {
        #region Fields

        private readonly TextBox _textBox;
        private Document _document;
        private bool _updating;
        private readonly EditorView _selectedView;
        private readonly Panel _margin = new Panel();
        private bool _lineModificationMarkingEnabled;
        private string[] _unmodifiedLines;

        #endregion

        #region Constructor

        /// <summary>Creates an editor with an empty document.</summary>
        public SyntaxEditor()
        {
            _textBox = new TextBox();
            _textBox.Multiline = true;
            _textBox.AcceptsReturn = true;
            _textBox.AcceptsTab = true;
            _textBox.WordWrap = false;
            _textBox.HideSelection = false;
            _textBox.MaxLength = int.MaxValue;
            _textBox.ScrollBars = ScrollBars.Both;
            _textBox.Font = new Font(FontFamily.GenericMonospace, 9f);
            _textBox.Dock = DockStyle.Fill;
            _textBox.TextChanged += OnEditorTextChanged;
            Controls.Add(_textBox);
            _margin.Dock = DockStyle.Left;
            _margin.Width = 5;
            _margin.Visible = false;
            _margin.Paint += OnMarginPaint;
            Controls.Add(_margin);
            _selectedView = new EditorView(_textBox);
            Document = new Document();
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the document shown and edited.</summary>
        public Document Document
        {
            get { return _document; }
            set
            {
                if (_document != null)
                    _document.Changed -= OnDocumentChanged;
                _document = value ?? new Document();
                _document.Changed += OnDocumentChanged;
                OnDocumentChanged(_document, EventArgs.Empty);
            }
        }

        /// <summary>Gets the view that carries out the editing commands.</summary>
        public EditorView SelectedView
        {
            get { return _selectedView; }
        }

        /// <summary>
        /// Gets or sets whether a margin marks the lines changed since the text was last loaded
        /// or saved (the document was not modified).
        /// </summary>
        public bool LineModificationMarkingEnabled
        {
            get { return _lineModificationMarkingEnabled; }
            set
            {
                _lineModificationMarkingEnabled = value;
                _margin.Visible = value;
            }
        }

        /// <summary>Gets the text box the editor shows its text in (for the find and replace form).</summary>
        internal TextBox TextBox
        {
            get { return _textBox; }
        }

        #endregion

        #region Events

        /// <summary>Raised after the user changed the text (by typing or an editing command of the editor).</summary>
        public event EventHandler DocumentTextChanged;

        #endregion

        #region Synchronisation

        private void OnDocumentChanged(object sender, EventArgs e)
        {
            if (_updating)
                return;
            _updating = true;
            try
            {
                _textBox.Text = _document.GetText(LineTerminator.CrLf);
            }
            finally
            {
                _updating = false;
            }
        }

        private void OnEditorTextChanged(object sender, EventArgs e)
        {
            if (_updating)
                return;
            _updating = true;
            try
            {
                if (!_document.Modified)
                    _unmodifiedLines = _document.Text.Split('\n');
                _document.Assign(_textBox.Text, true);
            }
            finally
            {
                _updating = false;
            }
            _margin.Invalidate();
            if (DocumentTextChanged != null)
                DocumentTextChanged(this, EventArgs.Empty);
        }

        /// <summary>A bar beside each modified line shown.</summary>
        private void OnMarginPaint(object sender, PaintEventArgs e)
        {
            string text = _textBox.Text;
            string[] lines = text.Split('\n');
            int start = 0, line = 0;
            foreach (int modified in ModifiedLines())
            {
                for (; line < modified && line < lines.Length; line++)
                    start += lines[line].Length + 1;
                int top = _textBox.GetPositionFromCharIndex(Math.Min(start, Math.Max(text.Length - 1, 0))).Y;
                e.Graphics.FillRectangle(Brushes.Gold, 0, top, _margin.Width, _textBox.Font.Height);
            }
        }

        /// <summary>The numbers (from 0) of the lines that differ from the unmodified text.</summary>
        private List<int> ModifiedLines()
        {
            List<int> modified = new List<int>();
            string[] lines = _document.Text.Split('\n');
            for (int i = 0; _document.Modified && _unmodifiedLines != null && i < lines.Length; i++)
            {
                if (i >= _unmodifiedLines.Length || lines[i] != _unmodifiedLines[i])
                    modified.Add(i);
            }
            return modified;
        }

        #endregion
    }
}
