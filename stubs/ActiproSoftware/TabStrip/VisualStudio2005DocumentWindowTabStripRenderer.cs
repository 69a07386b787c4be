// Stand-in for Actipro UIStudio TabStrip: VisualStudio2005DocumentWindowTabStripRenderer (cosmetic).
namespace ActiproSoftware.UIStudio.TabStrip
{
    /// <summary>
    /// Visual Studio 2005 look of the document tabs.
    /// </summary>
    public class VisualStudio2005DocumentWindowTabStripRenderer : TabStripRendererBase
    {
    }
}
