// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemCheckEdit: settings of a check box cell editor.
using System;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Check box editor: the cell holds ValueChecked or ValueUnchecked (true and false unless set,
    /// the metadata grid uses the strings "true" and "false"). Columns with this editor show check
    /// boxes.
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        #region Constructors
        public RepositoryItemCheckEdit()
        {
            ValueChecked = true;
            ValueUnchecked = false;
        }
        #endregion

        #region Properties
        public object ValueChecked { get; set; }

        public object ValueUnchecked { get; set; }
        #endregion

        #region Internal
        /// <summary>
        /// Whether a cell value means checked; text is compared without case ("True" = "true").
        /// </summary>
        internal bool IsChecked(object value)
        {
            return value != null && string.Equals(Convert.ToString(value), Convert.ToString(ValueChecked), StringComparison.OrdinalIgnoreCase);
        }

        internal override BaseEdit CreateEditor()
        {
            return new DxCheckEdit(this);
        }
        #endregion
    }
}
