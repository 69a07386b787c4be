// Stand-in for Actipro UIStudio Dock: ToolWindow, a panel docked at an edge, floating or auto-hidden.
using ActiproSoftware.Drawing;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// A tool window. It lives in its <see cref="ToolWindowContainer"/> when docked, in a floating form when
    /// floating, and behind a tab of the container's auto-hide strip when auto-hidden; closing only hides it.
    /// </summary>
    public class ToolWindow : TabbedMdiWindow
    {
        #region Fields

        /// <summary>The current state.</summary>
        internal ToolWindowState CurrentState { get; set; }

        /// <summary>The container the window was placed in; it goes back there when docked.</summary>
        internal ToolWindowContainer Home;

        /// <summary>The floating form, once the window has floated.</summary>
        internal Form FloatingForm;

        /// <summary>Bounds to give the floating form when it is created.</summary>
        internal Rectangle FloatingBounds { get; set; }

        /// <summary>The auto-hide group while auto-hidden.</summary>
        internal AutoHideTabGroup Group;

        #endregion

        #region Constructor

        /// <summary>Creates a tool window.</summary>
        public ToolWindow()
        {
            DockedSize = new Size(200, 200);
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the size used when docked (width at the sides, height at top/bottom).</summary>
        public Size DockedSize { get; set; }

        /// <summary>Gets or sets the state; setting it moves the window.</summary>
        public ToolWindowState State
        {
            get { return CurrentState; }
            set
            {
                if (DockManager != null)
                    DockManager.SetState(this, value);
                else
                    CurrentState = value;
            }
        }

        /// <summary>Gets the auto-hide strip holding the window while auto-hidden, else null.</summary>
        public AutoHideContainer AutoHideContainer
        {
            get { return Group != null ? Group.Container : null; }
        }

        /// <summary>Gets the container holding the window while docked, else null.</summary>
        public ToolWindowContainer ToolWindowContainer
        {
            get { return Parent == Home ? Home : null; }
        }

        /// <summary>Gets or sets the border (kept, not drawn).</summary>
        public SimpleBorder Border { get; set; }

        /// <summary>Gets whether the window is open (not closed).</summary>
        public bool Active
        {
            get { return IsOpen; }
        }

        #endregion

        #region Methods

        /// <summary>Returns whether a context menu state item applies to the window.</summary>
        public bool IsMenuItemEnabled(TabbedMdiWindowContextMenuItemType item)
        {
            return item != TabbedMdiWindowContextMenuItemType.MakeAutoHide || CurrentState != ToolWindowState.Floating;
        }

        /// <summary>Returns whether a context menu state item matches the current state.</summary>
        public bool IsMenuItemChecked(TabbedMdiWindowContextMenuItemType item)
        {
            switch (item)
            {
                case TabbedMdiWindowContextMenuItemType.MakeFloating:
                    return CurrentState == ToolWindowState.Floating;
                case TabbedMdiWindowContextMenuItemType.MakeAutoHide:
                    return CurrentState == ToolWindowState.AutoHide;
                default:
                    return CurrentState == ToolWindowState.DockableInsideHost || CurrentState == ToolWindowState.DockableOutsideHost;
            }
        }

        #endregion
    }
}
