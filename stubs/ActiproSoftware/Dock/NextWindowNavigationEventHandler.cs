// Stand-in for Actipro UIStudio Dock: NextWindowNavigationEventHandler delegate.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Handler of events with <see cref="NextWindowNavigationEventArgs"/>.
    /// </summary>
    public delegate void NextWindowNavigationEventHandler(object sender, NextWindowNavigationEventArgs e);
}
