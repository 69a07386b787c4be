// Stand-in for Actipro UIStudio Dock: TabbedMdiWindowContextMenuEventArgs, data of the window context menu event.
using System.ComponentModel;
using System.Drawing;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// The window whose tab or title bar was right-clicked; setting Cancel suppresses the built-in menu.
    /// </summary>
    public class TabbedMdiWindowContextMenuEventArgs : CancelEventArgs
    {
        #region Fields

        private readonly TabbedMdiWindow _tabbedMdiWindow;
        private readonly Rectangle _bounds;

        #endregion

        #region Constructor

        internal TabbedMdiWindowContextMenuEventArgs(TabbedMdiWindow tabbedMdiWindow, Rectangle bounds)
        {
            _tabbedMdiWindow = tabbedMdiWindow;
            _bounds = bounds;
        }

        #endregion

        #region Properties

        /// <summary>Gets the window.</summary>
        public TabbedMdiWindow TabbedMdiWindow
        {
            get { return _tabbedMdiWindow; }
        }

        /// <summary>Gets the screen rectangle of the tab or title bar that was clicked.</summary>
        public Rectangle Bounds
        {
            get { return _bounds; }
        }

        #endregion
    }
}
