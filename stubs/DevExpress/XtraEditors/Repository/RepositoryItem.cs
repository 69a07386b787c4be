// Stand-in for DevExpress.XtraEditors.Repository RepositoryItem: the settings of a cell editor, a component.
using System;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Editor settings used as a cell editor template: a grid column's ColumnEdit or the item
    /// chosen per cell in CustomRowCellEdit. The grid asks it for a fresh editor control each time
    /// a cell is edited.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        #region Fields
        private FormatInfo _displayFormat = new FormatInfo();
        private FormatInfo _editFormat = new FormatInfo();
        #endregion

        #region Events
        /// <summary>
        /// Raised when an editor of this item is opened; the sender is the editor control.
        /// </summary>
        public event EventHandler Enter;

        /// <summary>
        /// Raised before an edited value is posted; cancelling keeps the editor open.
        /// </summary>
        public event CancelEventHandler Validating;
        #endregion

        #region Properties
        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        public bool ReadOnly { get; set; }

        public bool AllowFocused { get; set; }

        /// <summary>
        /// The editor's kind, from the item's type name: "DateEdit" for RepositoryItemDateEdit.
        /// </summary>
        public string EditorTypeName => GetType().Name.Replace("RepositoryItem", string.Empty);

        public FormatInfo DisplayFormat => _displayFormat;

        public FormatInfo EditFormat => _editFormat;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        #endregion

        #region Methods
        /// <summary>
        /// A copy with its own formats and item lists, and the same event handlers.
        /// </summary>
        public virtual object Clone()
        {
            RepositoryItem copy = (RepositoryItem)MemberwiseClone();
            copy._displayFormat = _displayFormat.Copy();
            copy._editFormat = _editFormat.Copy();
            copy.CopyParts();
            return copy;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
        #endregion

        #region Internal
        /// <summary>
        /// Replaces the clone's mutable parts (lists, masks) with copies.
        /// </summary>
        internal virtual void CopyParts()
        {
        }

        /// <summary>
        /// A new editor control for one cell.
        /// </summary>
        internal virtual BaseEdit CreateEditor()
        {
            return new TextEdit();
        }

        internal void RaiseEnter(object editor)
        {
            Enter?.Invoke(editor, EventArgs.Empty);
        }

        internal void RaiseValidating(object editor, CancelEventArgs e)
        {
            Validating?.Invoke(editor, e);
        }
        #endregion
    }
}
