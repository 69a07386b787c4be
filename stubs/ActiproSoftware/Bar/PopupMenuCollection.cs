// Stand-in for Actipro UIStudio Bar: the popup menus of a BarManager.
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// The popup menus of a <see cref="BarManager"/>, by name or by position.
    /// </summary>
    public class PopupMenuCollection
    {
        #region Fields

        private readonly List<PopupMenu> _menus = new List<PopupMenu>();
        private readonly BarManager _owner;

        #endregion

        #region Constructor

        internal PopupMenuCollection(BarManager owner)
        {
            _owner = owner;
        }

        #endregion

        #region Members

        /// <summary>Gets the menu with the given name, or null.</summary>
        public PopupMenu this[string name]
        {
            get { return _menus.Find(delegate(PopupMenu m) { return m.Name == name; }); }
        }

        /// <summary>Gets the menu at the given position.</summary>
        public PopupMenu this[int index]
        {
            get { return _menus[index]; }
        }

        /// <summary>Adds a menu.</summary>
        public void Add(PopupMenu menu)
        {
            menu.Manager = _owner;
            _menus.Add(menu);
        }

        #endregion
    }
}
