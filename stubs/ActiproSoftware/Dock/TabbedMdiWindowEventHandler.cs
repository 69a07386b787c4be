// Stand-in for Actipro UIStudio Dock: TabbedMdiWindowEventHandler delegate.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Handler of events with <see cref="TabbedMdiWindowEventArgs"/>.
    /// </summary>
    public delegate void TabbedMdiWindowEventHandler(object sender, TabbedMdiWindowEventArgs e);
}
