// Stand-in for Actipro UIStudio Dock: DocumentMdiStyle enum (documents are always tabbed here).
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// How document windows are shown.
    /// </summary>
    public enum DocumentMdiStyle
    {
        /// <summary>Documents are tabs of the central area.</summary>
        TabbedMdi
    }
}
