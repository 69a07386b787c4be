// Stand-in for the DevExpress radio group item collection (RepositoryItemRadioGroup.Items).
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The choices of a radio group editor, in display order.
    /// </summary>
    public class RadioGroupItemCollection
    {
        #region Fields
        internal readonly List<RadioGroupItem> _list = new List<RadioGroupItem>();
        #endregion

        #region Methods
        public void Clear()
        {
            _list.Clear();
        }

        public void AddRange(RadioGroupItem[] items)
        {
            _list.AddRange(items);
        }
        #endregion
    }
}
