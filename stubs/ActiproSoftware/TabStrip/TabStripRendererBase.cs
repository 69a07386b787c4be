// Stand-in for Actipro UIStudio TabStrip: TabStripRendererBase, base of the (cosmetic) tab strip renderers.
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.TabStrip
{
    /// <summary>
    /// Base of the tab strip renderers; the fills are kept and not drawn.
    /// </summary>
    public abstract class TabStripRendererBase
    {
        /// <summary>Gets or sets the hot button fill.</summary>
        public MultiColorLinearGradient TabStripButtonHotBackgroundFill { get; set; }

        /// <summary>Gets or sets the pressed button fill.</summary>
        public MultiColorLinearGradient TabStripButtonHotPressedBackgroundFill { get; set; }
    }
}
