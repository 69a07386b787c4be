// Stand-in for DevExpress.XtraEditors.Controls RadioGroupItem: one choice of a radio group editor.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// A radio button: the value stored in the cell when chosen and the caption shown for it.
    /// </summary>
    public class RadioGroupItem
    {
        #region Fields
        internal readonly object _value;
        internal readonly string _description;
        #endregion

        #region Constructors
        public RadioGroupItem(object value, string description)
        {
            _value = value;
            _description = description;
        }
        #endregion
    }
}
