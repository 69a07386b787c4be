// Stand-in for Actipro UIStudio Dock: TabbedMdiWindowClosingEventHandler delegate.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Handler of events with <see cref="TabbedMdiWindowClosingEventArgs"/>.
    /// </summary>
    public delegate void TabbedMdiWindowClosingEventHandler(object sender, TabbedMdiWindowClosingEventArgs e);
}
