// Stand-in for Actipro UIStudio Bar: BarKeyboardShortcut, a key combination that runs a command.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// A key combination (e.g. Ctrl+S) that runs its command while focus is inside the manager's host.
    /// The first Keys argument is a chord prefix; the shortcuts of this code base never use one.
    /// </summary>
    public class BarKeyboardShortcut
    {
        #region Fields

        private readonly Keys _keys;

        #endregion

        #region Constructors

        /// <summary>Creates a shortcut for <paramref name="keys"/> (modifiers included).</summary>
        public BarKeyboardShortcut(string name, Keys prefix, Keys keys)
        {
            _keys = keys;
        }

        /// <summary>Creates a shortcut for <paramref name="keys"/>; the flag is accepted and not interpreted.</summary>
        public BarKeyboardShortcut(string name, Keys prefix, Keys keys, bool flag)
            : this(name, prefix, keys)
        {
        }

        #endregion

        #region Internal

        internal Keys Keys
        {
            get { return _keys; }
        }

        #endregion
    }
}
