// Stand-in for DevExpress.XtraEditors TextEdit: a text cell editor built on a WinForms TextBox.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Text editor: a TextBox, optionally with a drop-down button (combo, date, memo popup and
    /// hyperlink editors) or multi-line (memo). Copy, Cut and Paste act on the text box and are
    /// found by reflection by the metadata grid.
    /// </summary>
    public class TextEdit : BaseEdit
    {
        #region Fields
        internal readonly TextBox _box = new TextBox();
        private Button _button;
        private int _lines;
        /// <summary>
        /// True for list-only combos: the text cannot be typed, a click opens the list.
        /// </summary>
        internal bool _listOnly;
        #endregion

        #region Constructors
        public TextEdit()
        {
            _box.Dock = DockStyle.Fill;
            _box.HideSelection = false;
            _box.TextChanged += delegate { OnValueChanged(); };
            HookKeys(_box);
            Controls.Add(_box);
        }
        #endregion

        #region Properties
        public int SelectionStart
        {
            get { return _box.SelectionStart; }
            set { _box.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return _box.SelectionLength; }
            set { _box.SelectionLength = value; }
        }

        public override string Text
        {
            get { return _box.Text; }
            set { _box.Text = value; }
        }

        internal override object EditValue
        {
            get { return _box.Text; }
            set { _box.Text = value == null ? string.Empty : Convert.ToString(value); }
        }
        #endregion

        #region Methods
        public void Select(int start, int length)
        {
            _box.Select(start, length);
        }

        public void Copy()
        {
            _box.Copy();
        }

        public void Cut()
        {
            _box.Cut();
        }

        public void Paste()
        {
            _box.Paste();
        }
        #endregion

        #region Internal
        /// <summary>
        /// Adds the drop-down button; a click runs the given action, as does Alt+Down, F4 and,
        /// for list-only combos, a click on the text.
        /// </summary>
        internal void AddButton(string glyph, Action<TextEdit> action)
        {
            _button = new Button();
            _button.Text = glyph;
            _button.Width = 20;
            _button.Dock = DockStyle.Right;
            _button.TabStop = false;
            _button.Click += delegate { action(this); };
            Controls.Add(_button);
            _box.BringToFront();
            _box.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
                {
                    e.Handled = true;
                    action(this);
                }
            };
            _box.MouseClick += delegate
            {
                if (_listOnly && _button.Enabled)
                {
                    action(this);
                }
            };
        }

        /// <summary>
        /// Makes the box multi-line, tall enough for the given number of lines.
        /// </summary>
        internal void MakeMemo(bool acceptsReturn, int lines)
        {
            _box.Multiline = true;
            _box.AcceptsReturn = acceptsReturn;
            _box.ScrollBars = ScrollBars.Vertical;
            _lines = Math.Max(lines, 2);
        }

        /// <summary>
        /// Shows the text as a link (hyperlink editor).
        /// </summary>
        internal void MakeLink()
        {
            _box.ForeColor = Color.Blue;
            _box.Font = new Font(Font, FontStyle.Underline);
        }

        internal override int EditorHeight(int cellHeight)
        {
            return _lines == 0 ? cellHeight : Math.Max(cellHeight, _lines * Font.Height + 8);
        }

        internal override void SetReadOnly(bool readOnly)
        {
            _box.ReadOnly = readOnly || _listOnly;
            if (_listOnly)
            {
                _box.BackColor = SystemColors.Window;
            }
            if (_button != null)
            {
                _button.Enabled = !readOnly;
            }
        }

        internal override void TypeChar(char c)
        {
            if (!_box.ReadOnly)
            {
                _box.Text = c.ToString();
                _box.SelectionStart = 1;
            }
        }

        internal override void FocusEditor()
        {
            _box.Focus();
        }

        /// <summary>
        /// Enter in a memo that accepts returns is a new line, not the end of the edit.
        /// </summary>
        internal bool AcceptsReturn => _box.Multiline && _box.AcceptsReturn;
        #endregion
    }
}
