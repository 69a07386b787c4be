// Stand-in for Actipro UIStudio Dock: DockRendererBase, base of the (cosmetic) dock renderers.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Base of the dock renderers; the stand-in draws with the WinForms strip renderer whatever is set.
    /// </summary>
    public abstract class DockRendererBase
    {
    }
}
