// Stand-in for Actipro UIStudio Bar: DockableToolBar, a toolbar shown as a WinForms ToolStrip.
using ActiproSoftware.ComponentModel;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// A toolbar. Its buttons are built from <see cref="CommandLinks"/>; it is shown in the top
    /// <see cref="BarDockArea"/> of its manager, ordered by <see cref="DockedRow"/> and <see cref="DockedColumn"/>.
    /// </summary>
    public class DockableToolBar
    {
        #region Fields

        private readonly string _name;
        private readonly BarCommandLinkCollection _commandLinks = new BarCommandLinkCollection();
        private readonly BarCommandLinkCollection _defaultCommandLinks = new BarCommandLinkCollection();
        private bool _active = true;

        /// <summary>The manager the toolbar was added to.</summary>
        internal BarManager Manager;

        /// <summary>The strip showing the toolbar, created by the manager.</summary>
        internal ToolStrip Strip;

        #endregion

        #region Constructor

        /// <summary>Creates a toolbar with the given name.</summary>
        public DockableToolBar(string name)
        {
            _name = name;
            _commandLinks.Changed = delegate
            {
                if (Manager != null)
                    Manager.BuildBar(this);
            };
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets whether the toolbar is shown.</summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                if (Manager != null)
                    Manager.PlaceBars();
            }
        }

        /// <summary>Gets the current buttons of the toolbar.</summary>
        public BarCommandLinkCollection CommandLinks
        {
            get { return _commandLinks; }
        }

        /// <summary>Gets the buttons of the toolbar as designed (kept, not shown).</summary>
        public BarCommandLinkCollection DefaultCommandLinks
        {
            get { return _defaultCommandLinks; }
        }

        /// <summary>Gets or sets the order of the toolbar within its row.</summary>
        public int DockedColumn { get; set; }

        /// <summary>Gets or sets the row of the toolbar in the dock area.</summary>
        public int DockedRow { get; set; }

        /// <summary>Gets or sets whether the toolbar takes a whole row.</summary>
        public bool RequiresFullRow { get; set; }

        /// <summary>Gets or sets whether the toolbar can be closed (not interpreted).</summary>
        public DefaultableBoolean CanClose { get; set; }

        /// <summary>Gets or sets whether the toolbar can dock at the bottom (not interpreted).</summary>
        public DefaultableBoolean CanDockHostBottom { get; set; }

        /// <summary>Gets or sets whether the toolbar can dock at the left (not interpreted).</summary>
        public DefaultableBoolean CanDockHostLeft { get; set; }

        /// <summary>Gets or sets whether the toolbar can dock at the right (not interpreted).</summary>
        public DefaultableBoolean CanDockHostRight { get; set; }

        /// <summary>Gets or sets whether the toolbar can dock at the top (not interpreted).</summary>
        public DefaultableBoolean CanDockHostTop { get; set; }

        /// <summary>Gets or sets whether the toolbar can be dragged (not interpreted: toolbars do not move).</summary>
        public DefaultableBoolean CanDrag { get; set; }

        /// <summary>Gets or sets whether the toolbar can float (not interpreted).</summary>
        public DefaultableBoolean CanFloat { get; set; }

        /// <summary>Gets or sets whether the toolbar has an options button (not interpreted).</summary>
        public DefaultableBoolean HasOptionsButton { get; set; }

        internal string Name
        {
            get { return _name; }
        }

        /// <summary>Whether the links are shown as menu items (the menu bar) rather than buttons.</summary>
        internal virtual bool IsMenu
        {
            get { return false; }
        }

        #endregion

        #region Internal

        internal virtual ToolStrip CreateStrip()
        {
            return new ToolStrip();
        }

        #endregion
    }
}
