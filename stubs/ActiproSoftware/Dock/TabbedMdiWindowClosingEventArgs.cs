// Stand-in for Actipro UIStudio Dock: TabbedMdiWindowClosingEventArgs, data of the cancellable closing events.
using System.ComponentModel;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// The window about to close; setting Cancel keeps it open.
    /// </summary>
    public class TabbedMdiWindowClosingEventArgs : CancelEventArgs
    {
        #region Fields

        private readonly TabbedMdiWindow _tabbedMdiWindow;

        #endregion

        #region Constructor

        internal TabbedMdiWindowClosingEventArgs(TabbedMdiWindow tabbedMdiWindow)
        {
            _tabbedMdiWindow = tabbedMdiWindow;
        }

        #endregion

        #region Properties

        /// <summary>Gets the window.</summary>
        public TabbedMdiWindow TabbedMdiWindow
        {
            get { return _tabbedMdiWindow; }
        }

        #endregion
    }
}
