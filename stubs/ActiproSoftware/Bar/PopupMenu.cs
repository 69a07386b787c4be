// Stand-in for Actipro UIStudio Bar: PopupMenu, a context menu built as a WinForms ContextMenuStrip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// A context menu of a <see cref="BarManager"/>; each Show builds it from <see cref="CommandLinks"/> and its
    /// clicks go through the manager like any other link.
    /// </summary>
    public class PopupMenu
    {
        #region Fields

        private readonly string _name;
        private readonly BarCommandLinkCollection _commandLinks = new BarCommandLinkCollection();
        private ContextMenuStrip _menu;

        /// <summary>The manager the menu was added to.</summary>
        internal BarManager Manager;

        #endregion

        #region Constructor

        /// <summary>Creates a popup menu with the given name.</summary>
        public PopupMenu(string name)
        {
            _name = name;
        }

        #endregion

        #region Members

        /// <summary>Gets the menu items.</summary>
        public BarCommandLinkCollection CommandLinks
        {
            get { return _commandLinks; }
        }

        /// <summary>Shows the menu at a screen point.</summary>
        public void Show(Point location)
        {
            Build().Show(location);
        }

        /// <summary>Shows the menu at a point relative to a control.</summary>
        public void Show(Control control, Point location)
        {
            Build().Show(control, location);
        }

        internal string Name
        {
            get { return _name; }
        }

        private ContextMenuStrip Build()
        {
            if (Manager == null)
                throw new InvalidOperationException("The popup menu '" + _name + "' was not added to a BarManager.");
            if (_menu == null)
            {
                _menu = new ContextMenuStrip();
                _menu.ShowItemToolTips = true;
            }
            Manager.Rebuild(_menu.Items, _commandLinks);
            return _menu;
        }

        #endregion
    }
}
