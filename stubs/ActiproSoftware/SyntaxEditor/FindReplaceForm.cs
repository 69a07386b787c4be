// Stand-in for Actipro SyntaxEditor: FindReplaceForm, the modeless find and replace dialog of an editor.
using System;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// Finds text in an editor from its caret on (wrapping at the end), selects the match, replaces
    /// the selected match or every match; the search can match case.
    /// </summary>
    public class FindReplaceForm : Form
    {
        #region Fields

        private readonly SyntaxEditor _editor;
        private readonly TextBox _findText = new TextBox();
        private readonly TextBox _replaceText = new TextBox();
        private readonly CheckBox _matchCase = new CheckBox();
        private readonly Label _status = new Label();

        #endregion

        #region Constructor

        public FindReplaceForm(SyntaxEditor syntaxEditor)
        {
            _editor = syntaxEditor;
            Text = "Find and Replace";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(390, 118);
            AddRow("Find what:", _findText, 10);
            AddRow("Replace with:", _replaceText, 38);
            _matchCase.Text = "Match case";
            _matchCase.SetBounds(100, 64, 180, 22);
            _status.SetBounds(10, 92, 270, 20);
            Controls.AddRange(new Control[] { _matchCase, _status });
            AddButton("Find Next", 8, delegate { FindNext(); });
            AddButton("Replace", 36, delegate { Replace(); });
            AddButton("Replace All", 64, delegate { ReplaceAll(); });
            AddButton("Close", 92, delegate { Close(); });
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the text searched for.</summary>
        public string FindText
        {
            get { return _findText.Text; }
            set { _findText.Text = value; }
        }

        /// <summary>Gets or sets the text a match is replaced with.</summary>
        public string ReplaceText
        {
            get { return _replaceText.Text; }
            set { _replaceText.Text = value; }
        }

        private StringComparison Comparison
        {
            get { return _matchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; }
        }

        #endregion

        #region Methods

        /// <summary>Selects the next match after the selection; false (and a note) when there is none.</summary>
        public bool FindNext()
        {
            TextBox box = _editor.TextBox;
            if (FindText.Length == 0)
                return false;
            int index = box.Text.IndexOf(FindText, Math.Min(box.SelectionStart + box.SelectionLength, box.TextLength), Comparison);
            if (index < 0)
                index = box.Text.IndexOf(FindText, Comparison);
            _status.Text = index < 0 ? "The text was not found." : string.Empty;
            if (index < 0)
                return false;
            box.Select(index, FindText.Length);
            box.ScrollToCaret();
            return true;
        }

        /// <summary>Replaces the selected match, then finds the next one.</summary>
        public void Replace()
        {
            TextBox box = _editor.TextBox;
            if (FindText.Length > 0 && string.Equals(box.SelectedText, FindText, Comparison))
                box.SelectedText = ReplaceText;
            FindNext();
        }

        /// <summary>Replaces every match; returns how many.</summary>
        public int ReplaceAll()
        {
            TextBox box = _editor.TextBox;
            int count = 0;
            if (FindText.Length > 0)
            {
                box.Select(0, 0);
                while (FindNext())
                {
                    int start = box.SelectionStart;
                    box.SelectedText = ReplaceText;
                    box.Select(start + ReplaceText.Length, 0);
                    count++;
                    if (box.Text.IndexOf(FindText, start + ReplaceText.Length, Comparison) < 0)
                        break;
                }
            }
            _status.Text = count + " occurrence(s) replaced.";
            return count;
        }

        private void AddRow(string label, TextBox box, int top)
        {
            Label caption = new Label();
            caption.Text = label;
            caption.SetBounds(10, top + 3, 88, 20);
            box.SetBounds(100, top, 180, 22);
            Controls.AddRange(new Control[] { caption, box });
        }

        private void AddButton(string text, int top, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(292, top, 90, 24);
            button.Click += click;
            Controls.Add(button);
        }

        #endregion
    }
}
