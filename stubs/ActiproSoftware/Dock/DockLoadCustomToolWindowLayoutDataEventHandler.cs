// Stand-in for Actipro UIStudio Dock: DockLoadCustomToolWindowLayoutDataEventHandler delegate.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Handler of events with <see cref="DockLoadCustomToolWindowLayoutDataEventArgs"/>.
    /// </summary>
    public delegate void DockLoadCustomToolWindowLayoutDataEventHandler(object sender, DockLoadCustomToolWindowLayoutDataEventArgs e);
}
