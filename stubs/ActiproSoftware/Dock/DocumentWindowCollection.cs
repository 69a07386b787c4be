// Stand-in for Actipro UIStudio Dock: the open document windows of a DockManager.
using System.Collections;
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// The open document windows in tab order (a copy: closing windows while enumerating is safe).
    /// </summary>
    public class DocumentWindowCollection : IEnumerable
    {
        #region Fields

        private readonly DocumentWindow[] _windows;

        #endregion

        #region Constructor

        internal DocumentWindowCollection(List<DocumentWindow> windows)
        {
            _windows = windows.ToArray();
        }

        #endregion

        #region Members

        /// <summary>Gets the number of windows.</summary>
        public int Count
        {
            get { return _windows.Length; }
        }

        /// <summary>Gets the window at the given position.</summary>
        public DocumentWindow this[int index]
        {
            get { return _windows[index]; }
        }

        /// <summary>Enumerates the windows.</summary>
        public IEnumerator GetEnumerator()
        {
            return _windows.GetEnumerator();
        }

        #endregion
    }
}
