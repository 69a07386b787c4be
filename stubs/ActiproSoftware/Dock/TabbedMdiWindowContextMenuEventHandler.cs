// Stand-in for Actipro UIStudio Dock: TabbedMdiWindowContextMenuEventHandler delegate.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Handler of events with <see cref="TabbedMdiWindowContextMenuEventArgs"/>.
    /// </summary>
    public delegate void TabbedMdiWindowContextMenuEventHandler(object sender, TabbedMdiWindowContextMenuEventArgs e);
}
