// Stand-in for Actipro UIStudio Dock: TabbedMdiWindowEventArgs, data of the window events.
using System;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// The window an event is about (null for SelectedDocumentChanged when no document is left).
    /// </summary>
    public class TabbedMdiWindowEventArgs : EventArgs
    {
        #region Fields

        private readonly TabbedMdiWindow _tabbedMdiWindow;

        #endregion

        #region Constructor

        internal TabbedMdiWindowEventArgs(TabbedMdiWindow tabbedMdiWindow)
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
