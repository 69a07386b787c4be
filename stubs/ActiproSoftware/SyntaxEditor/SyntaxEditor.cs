// Stand-in for Actipro SyntaxEditor: SyntaxEditor, a code editor control built on a multi-line TextBox.
using System;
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
                _document.Assign(_textBox.Text, true);
            }
            finally
            {
                _updating = false;
            }
            if (DocumentTextChanged != null)
                DocumentTextChanged(this, EventArgs.Empty);
        }

        #endregion
    }
}
