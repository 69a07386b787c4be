// Stand-in for the DevExpress combo box item collection (RepositoryItemComboBox.Items).
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The entries of a combo box list: strings, ComboBoxItems or filter items, shown in order.
    /// </summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        #region Fields
        internal readonly ArrayList _list = new ArrayList();
        #endregion

        #region Properties
        public int Count => _list.Count;
        #endregion

        #region Methods
        public int Add(object item)
        {
            return _list.Add(item);
        }

        public void AddRange(ICollection items)
        {
            _list.AddRange(items);
        }

        public void Insert(int index, object item)
        {
            _list.Insert(index, item);
        }

        public void Remove(object item)
        {
            _list.Remove(item);
        }

        public void Clear()
        {
            _list.Clear();
        }

        public bool Contains(object item)
        {
            return _list.Contains(item);
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
        #endregion
    }
}
