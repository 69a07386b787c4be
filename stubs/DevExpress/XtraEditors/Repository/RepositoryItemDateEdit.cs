// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemDateEdit: settings of a date cell editor.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Date editor settings; the editor is a DateEdit whose text format is Mask.EditMask, else
    /// EditFormat.FormatString.
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEditBase
    {
        #region Fields
        private MaskProperties _mask = new MaskProperties();
        #endregion

        #region Constructors
        public RepositoryItemDateEdit()
        {
        }
        #endregion

        #region Properties
        public MaskProperties Mask => _mask;
        #endregion

        #region Internal
        internal override void CopyParts()
        {
            _mask = _mask.Copy();
        }

        internal override TextEdit NewEditor()
        {
            DateEdit editor = new DateEdit();
            editor._format = string.IsNullOrEmpty(_mask.EditMask) ? EditFormat.FormatString : _mask.EditMask;
            return editor;
        }

        internal override void DropDown(TextEdit editor)
        {
            ((DateEdit)editor).DropCalendar();
        }
        #endregion
    }
}
