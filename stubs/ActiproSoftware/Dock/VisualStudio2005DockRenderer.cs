// Stand-in for Actipro UIStudio Dock: VisualStudio2005DockRenderer (cosmetic settings only).
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Visual Studio 2005 look; its fills are kept and not drawn.
    /// </summary>
    public class VisualStudio2005DockRenderer : DockRendererBase
    {
        /// <summary>Gets or sets the hot title bar button fill.</summary>
        public MultiColorLinearGradient DockContainerTitleBarButtonHotBackgroundFill { get; set; }

        /// <summary>Gets or sets the pressed title bar button fill.</summary>
        public MultiColorLinearGradient DockContainerTitleBarButtonHotPressedBackgroundFill { get; set; }
    }
}
