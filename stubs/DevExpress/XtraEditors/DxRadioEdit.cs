// Stand-in for the DevExpress radio group editor (RadioGroup) opened by RepositoryItemRadioGroup, on WinForms RadioButtons.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Radio group cell editor: one radio button per item, stacked; the checked item's value is
    /// the cell value.
    /// </summary>
    internal class DxRadioEdit : BaseEdit
    {
        #region Fields
        private const int ItemHeight = 22;
        private readonly int _count;
        #endregion

        #region Constructors
        internal DxRadioEdit(RadioGroupItemCollection items)
        {
            BackColor = System.Drawing.SystemColors.Window;
            foreach (RadioGroupItem item in items._list)
            {
                RadioButton button = new RadioButton();
                button.Text = item._description;
                button.Tag = item._value;
                button.SetBounds(4, _count * ItemHeight, 400, ItemHeight);
                button.CheckedChanged += delegate { OnValueChanged(); };
                HookKeys(button);
                Controls.Add(button);
                _count++;
            }
        }
        #endregion

        #region Internal
        internal override object EditValue
        {
            get
            {
                foreach (RadioButton button in Controls)
                {
                    if (button.Checked)
                    {
                        return button.Tag;
                    }
                }
                return null;
            }
            set
            {
                foreach (RadioButton button in Controls)
                {
                    button.Checked = value != null && string.Equals(Convert.ToString(button.Tag), Convert.ToString(value), StringComparison.OrdinalIgnoreCase);
                }
            }
        }

        internal override int EditorHeight(int cellHeight)
        {
            return Math.Max(cellHeight, _count * ItemHeight);
        }

        internal override void FocusEditor()
        {
            Control target = Controls.Count > 0 ? Controls[0] : this;
            foreach (RadioButton button in Controls)
            {
                if (button.Checked)
                {
                    target = button;
                }
            }
            target.Focus();
        }
        #endregion
    }
}
