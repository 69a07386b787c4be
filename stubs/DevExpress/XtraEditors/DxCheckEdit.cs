// Stand-in for the DevExpress check editor (CheckEdit) opened by RepositoryItemCheckEdit, on a WinForms CheckBox.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Check box cell editor; checked stores the item's ValueChecked, unchecked its ValueUnchecked.
    /// </summary>
    internal class DxCheckEdit : BaseEdit
    {
        #region Fields
        private readonly CheckBox _box = new CheckBox();
        private readonly RepositoryItemCheckEdit _item;
        #endregion

        #region Constructors
        internal DxCheckEdit(RepositoryItemCheckEdit item)
        {
            _item = item;
            _box.Dock = DockStyle.Fill;
            _box.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            _box.CheckedChanged += delegate { OnValueChanged(); };
            HookKeys(_box);
            Controls.Add(_box);
        }
        #endregion

        #region Internal
        internal override object EditValue
        {
            // This stub has only two states. DevExpress CheckEdit can return ValueGrayed when
            // AllowGrayed is set, but this stub never gives a grayed value.
            get { return _box.Checked ? _item.ValueChecked : _item.ValueUnchecked; }
            set { _box.Checked = _item.IsChecked(value); }
        }

        internal override void SetReadOnly(bool readOnly)
        {
            _box.AutoCheck = !readOnly;
        }

        internal override void TypeChar(char c)
        {
            if (c == ' ' && _box.AutoCheck)
            {
                _box.Checked = !_box.Checked;
            }
        }

        internal override void FocusEditor()
        {
            _box.Focus();
        }
        #endregion
    }
}
