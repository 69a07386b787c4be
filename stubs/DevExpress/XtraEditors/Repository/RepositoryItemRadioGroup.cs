// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemRadioGroup: settings of a radio group cell editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Radio group editor: one radio button per item; the chosen item's value is the cell value.
    /// </summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        #region Fields
        private RadioGroupItemCollection _items = new RadioGroupItemCollection();
        #endregion

        #region Constructors
        public RepositoryItemRadioGroup()
        {
        }
        #endregion

        #region Properties
        public RadioGroupItemCollection Items => _items;
        #endregion

        #region Internal
        internal override void CopyParts()
        {
            RadioGroupItemCollection items = new RadioGroupItemCollection();
            items._list.AddRange(_items._list);
            _items = items;
        }

        internal override BaseEdit CreateEditor()
        {
            return new DxRadioEdit(_items);
        }
        #endregion
    }
}
