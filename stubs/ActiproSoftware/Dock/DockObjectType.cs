// Stand-in for Actipro UIStudio Dock: DockObjectType enum.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Kind of a <see cref="TabbedMdiWindow"/>.
    /// </summary>
    public enum DockObjectType
    {
        /// <summary>A <see cref="ToolWindow"/>.</summary>
        ToolWindow,

        /// <summary>A <see cref="DocumentWindow"/>.</summary>
        DocumentWindow
    }
}
