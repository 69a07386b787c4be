// Stand-in for the DevExpress button editor settings: a text editor with a drop-down button.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Base of the editors with a button (combo, date, memo popup, hyperlink). The button raises
    /// ButtonClick and then runs the editor's own drop-down.
    /// </summary>
    public class RepositoryItemButtonEditBase : RepositoryItemTextEdit
    {
        #region Events
        public event ButtonPressedEventHandler ButtonClick;
        #endregion

        #region Properties
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        /// <summary>
        /// DisableTextEditor makes the text read-only: the value can only be picked.
        /// </summary>
        public TextEditStyles TextEditStyle { get; set; }
        #endregion

        #region Internal
        internal override BaseEdit CreateEditor()
        {
            TextEdit editor = NewEditor();
            editor._listOnly = TextEditStyle == TextEditStyles.DisableTextEditor;
            editor.AddButton(Glyph, PressButton);
            return editor;
        }

        /// <summary>
        /// The editor control before the button is added.
        /// </summary>
        internal virtual TextEdit NewEditor()
        {
            return new TextEdit();
        }

        internal virtual string Glyph => "\u25BC";

        /// <summary>
        /// What the button does after ButtonClick was raised.
        /// </summary>
        internal virtual void DropDown(TextEdit editor)
        {
        }

        private void PressButton(TextEdit editor)
        {
            ButtonClick?.Invoke(editor, new ButtonPressedEventArgs());
            DropDown(editor);
        }
        #endregion
    }
}
