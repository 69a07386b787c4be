// Stand-in for Actipro UIStudio Bar: the keyboard shortcuts of a command.
using System.Collections.Generic;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// The keyboard shortcuts of a <see cref="BarCommand"/>.
    /// </summary>
    public class BarKeyboardShortcutCollection
    {
        #region Fields

        private readonly List<Keys> _keys = new List<Keys>();

        #endregion

        #region Members

        /// <summary>Adds shortcuts.</summary>
        public void AddRange(BarKeyboardShortcut[] shortcuts)
        {
            foreach (BarKeyboardShortcut shortcut in shortcuts)
                _keys.Add(shortcut.Keys);
        }

        internal List<Keys> KeyList
        {
            get { return _keys; }
        }

        #endregion
    }
}
