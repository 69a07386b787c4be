// Stand-in for Actipro UIStudio Dock: AutoHideTabGroup, tool windows auto-hidden together.
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Tool windows auto-hidden together (a whole container, or a single window).
    /// </summary>
    public class AutoHideTabGroup
    {
        #region Fields

        /// <summary>The strip the group belongs to.</summary>
        internal readonly AutoHideContainer Container;

        /// <summary>The windows of the group.</summary>
        internal readonly List<ToolWindow> Windows = new List<ToolWindow>();

        #endregion

        #region Constructor

        internal AutoHideTabGroup(AutoHideContainer container)
        {
            Container = container;
        }

        #endregion

        #region Members

        /// <summary>Returns whether the window belongs to this group.</summary>
        public bool ContainsToolWindow(ToolWindow toolWindow)
        {
            return Windows.Contains(toolWindow);
        }

        /// <summary>Docks every window of the group back into its container.</summary>
        public void ChangeAllToolWindowsToDockable()
        {
            foreach (ToolWindow window in Windows.ToArray())
                window.State = ToolWindowState.DockableInsideHost;
        }

        #endregion
    }
}
