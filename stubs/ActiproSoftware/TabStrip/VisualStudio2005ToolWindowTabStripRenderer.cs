// Stand-in for Actipro UIStudio TabStrip: VisualStudio2005ToolWindowTabStripRenderer (cosmetic).
namespace ActiproSoftware.UIStudio.TabStrip
{
    /// <summary>
    /// Visual Studio 2005 look of the tool window tabs.
    /// </summary>
    public class VisualStudio2005ToolWindowTabStripRenderer : TabStripRendererBase
    {
    }
}
