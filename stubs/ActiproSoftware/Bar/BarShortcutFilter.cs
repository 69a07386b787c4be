// Stand-in for Actipro UIStudio Bar: keyboard shortcut dispatch of all BarManagers (internal helper).
using ActiproSoftware.UIStudio.Dock;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Message filter that runs keyboard shortcuts. A key press goes to the innermost manager whose host
    /// contains the focused control and has a shortcut for the key, so nested managers never both fire.
    /// </summary>
    internal sealed class BarShortcutFilter : IMessageFilter
    {
        #region Fields

        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        private static readonly List<BarManager> _managers = new List<BarManager>();
        private static BarShortcutFilter _instance;

        #endregion

        #region Registration

        internal static void Register(BarManager manager)
        {
            if (!_managers.Contains(manager))
                _managers.Add(manager);
            if (_instance == null)
            {
                _instance = new BarShortcutFilter();
                Application.AddMessageFilter(_instance);
            }
        }

        internal static void Unregister(BarManager manager)
        {
            _managers.Remove(manager);
        }

        #endregion

        #region IMessageFilter

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                return false;
            Keys keys = (Keys)(m.WParam.ToInt64() & 0xFFFF) | Control.ModifierKeys;
            Control focused = Control.FromChildHandle(m.HWnd);
            if (focused == null || IsTextEditingKey(focused, keys))
                return false;
            for (Control control = focused; control != null; control = control.Parent ?? OwnerOf(control))
            {
                foreach (BarManager manager in _managers.ToArray())
                {
                    if (manager.HostContainerControl != control)
                        continue;
                    BarCommand command = manager.FindShortcut(keys);
                    if (command != null)
                        return manager.RunShortcut(command);
                }
            }
            return false;
        }

        /// <summary>A floating tool window's form passes keys on to its owner; other forms (dialogs) do not.</summary>
        private static Control OwnerOf(Control control)
        {
            Form form = control as Form;
            if (form == null || form.Modal)
                return null;
            foreach (Control child in form.Controls)
            {
                if (child is ToolWindow)
                    return form.Owner;
            }
            return null;
        }

        /// <summary>Editing keys typed into a text box stay with the text box.</summary>
        private static bool IsTextEditingKey(Control focused, Keys keys)
        {
            if (!(focused is TextBoxBase))
                return false;
            Keys code = keys & Keys.KeyCode;
            if ((keys & Keys.Modifiers) == Keys.None)
                return code == Keys.Delete;
            return (keys & Keys.Modifiers) == Keys.Control
                && (code == Keys.A || code == Keys.C || code == Keys.V || code == Keys.X || code == Keys.Y || code == Keys.Z);
        }

        #endregion
    }
}
