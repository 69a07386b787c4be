// Stand-in for DevExpress.XtraEditors.Controls ComboBoxItem: one entry of a combo box list.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// A combo box entry wrapping a value; the list shows and the editor takes its text.
    /// </summary>
    public class ComboBoxItem
    {
        #region Fields
        private readonly object _value;
        #endregion

        #region Constructors
        public ComboBoxItem(object value)
        {
            _value = value;
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            return _value == null ? string.Empty : _value.ToString();
        }
        #endregion
    }
}
