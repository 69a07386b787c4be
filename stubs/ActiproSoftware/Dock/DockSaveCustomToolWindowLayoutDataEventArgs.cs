// Stand-in for Actipro UIStudio Dock: DockSaveCustomToolWindowLayoutDataEventArgs (no data).
using System;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Raised while a tool window layout is saved.
    /// </summary>
    public class DockSaveCustomToolWindowLayoutDataEventArgs : EventArgs
    {
    }
}
