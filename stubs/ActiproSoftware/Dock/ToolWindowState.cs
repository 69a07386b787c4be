// Stand-in for Actipro UIStudio Dock: ToolWindowState enum.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Where a tool window is shown.
    /// </summary>
    public enum ToolWindowState
    {
        /// <summary>Docked in its container at an edge of the host.</summary>
        DockableInsideHost,

        /// <summary>Docked outside the host (never produced by this stand-in).</summary>
        DockableOutsideHost,

        /// <summary>Collapsed to a tab at the edge; slides out when clicked.</summary>
        AutoHide,

        /// <summary>In its own floating window.</summary>
        Floating
    }
}
