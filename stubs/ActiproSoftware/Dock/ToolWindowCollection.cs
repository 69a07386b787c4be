// Stand-in for Actipro UIStudio Dock: the tool windows of a DockManager.
using System.Collections;
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// The tool windows registered in a <see cref="DockManager"/> (open or closed), looked up by key.
    /// </summary>
    public class ToolWindowCollection : IEnumerable
    {
        #region Fields

        private readonly ToolWindow[] _windows;

        #endregion

        #region Constructor

        internal ToolWindowCollection(List<ToolWindow> windows)
        {
            _windows = windows.ToArray();
        }

        #endregion

        #region Members

        /// <summary>Gets the tool window with the given key, or null.</summary>
        public ToolWindow this[string key]
        {
            get { return System.Array.Find(_windows, delegate(ToolWindow w) { return w.Key == key; }); }
        }

        /// <summary>Enumerates the tool windows.</summary>
        public IEnumerator GetEnumerator()
        {
            return _windows.GetEnumerator();
        }

        #endregion
    }
}
