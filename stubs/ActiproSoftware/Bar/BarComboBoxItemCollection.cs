// Stand-in for Actipro UIStudio Bar: the item list of a BarComboBoxCommand.
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Strings listed by a <see cref="BarComboBoxCommand"/>; every change is shown by the command's combo boxes.
    /// </summary>
    public class BarComboBoxItemCollection
    {
        #region Fields

        private readonly List<string> _items = new List<string>();
        private readonly BarComboBoxCommand _owner;

        #endregion

        #region Constructor

        internal BarComboBoxItemCollection(BarComboBoxCommand owner)
        {
            _owner = owner;
        }

        #endregion

        #region Members

        /// <summary>Gets the number of items.</summary>
        public int Count
        {
            get { return _items.Count; }
        }

        internal string this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>Removes all items and clears the selection.</summary>
        public void Clear()
        {
            _items.Clear();
            _owner.OnItemsChanged(true);
        }

        /// <summary>Adds an item and returns its index.</summary>
        public int Add(string item)
        {
            _items.Add(item);
            _owner.OnItemsChanged(false);
            return _items.Count - 1;
        }

        /// <summary>Returns the index of the item, or -1.</summary>
        public int IndexOf(string item)
        {
            return _items.IndexOf(item);
        }

        internal string[] ToArray()
        {
            return _items.ToArray();
        }

        #endregion
    }
}
