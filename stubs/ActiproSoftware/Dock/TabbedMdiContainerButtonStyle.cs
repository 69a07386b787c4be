// Stand-in for Actipro UIStudio Dock: TabbedMdiContainerButtonStyle enum (cosmetic).
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Buttons of the document tab strip; here the strip's overflow drop-down lists tabs that do not fit.
    /// </summary>
    public enum TabbedMdiContainerButtonStyle
    {
        /// <summary>A drop-down lists the documents.</summary>
        DropDown,

        /// <summary>Scroll buttons move through the tabs.</summary>
        Scroll
    }
}
