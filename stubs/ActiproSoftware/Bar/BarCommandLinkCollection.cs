// Stand-in for Actipro UIStudio Bar: the ordered link list of a toolbar, menu or sub-menu.
using System.Collections;
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Ordered list of links (the items of a toolbar, popup menu, sub-menu or expander).
    /// </summary>
    public class BarCommandLinkCollection : IEnumerable
    {
        #region Fields

        private readonly List<BarCommandLink> _links = new List<BarCommandLink>();

        /// <summary>Called after every change (used by toolbars to rebuild their buttons).</summary>
        internal System.Action Changed;

        #endregion

        #region Members

        /// <summary>Appends links.</summary>
        public void AddRange(BarCommandLink[] links)
        {
            _links.AddRange(links);
            OnChanged();
        }

        /// <summary>Appends a link.</summary>
        public void Add(BarCommandLink link)
        {
            _links.Add(link);
            OnChanged();
        }

        /// <summary>Removes all links.</summary>
        public void Clear()
        {
            _links.Clear();
            OnChanged();
        }

        /// <summary>Enumerates the links (over a copy, so the list may change meanwhile).</summary>
        public IEnumerator GetEnumerator()
        {
            return _links.ToArray().GetEnumerator();
        }

        internal int Count
        {
            get { return _links.Count; }
        }

        internal BarCommandLink[] ToArray()
        {
            return _links.ToArray();
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed();
        }

        #endregion
    }
}
