// Stand-in for Actipro UIStudio Dock: DockLoadCustomToolWindowLayoutDataEventArgs (no data).
using System;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Raised while a tool window layout is loaded.
    /// </summary>
    public class DockLoadCustomToolWindowLayoutDataEventArgs : EventArgs
    {
    }
}
