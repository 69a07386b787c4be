// Stand-in for Actipro UIStudio Dock: VisualStudio2002DockRenderer (cosmetic).
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Visual Studio 2002 look (a type to compare DockManager.DockRenderer with).
    /// </summary>
    public class VisualStudio2002DockRenderer : DockRendererBase
    {
    }
}
