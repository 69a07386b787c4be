// Stand-in for Actipro UIStudio Dock: DockSaveCustomToolWindowLayoutDataEventHandler delegate.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Handler of events with <see cref="DockSaveCustomToolWindowLayoutDataEventArgs"/>.
    /// </summary>
    public delegate void DockSaveCustomToolWindowLayoutDataEventHandler(object sender, DockSaveCustomToolWindowLayoutDataEventArgs e);
}
