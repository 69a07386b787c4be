// Stand-in for Actipro UIStudio Dock: TabbedMdiWindowContextMenuItemType enum.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Items of a tool window's context menu.
    /// </summary>
    public enum TabbedMdiWindowContextMenuItemType
    {
        /// <summary>Make the window float.</summary>
        MakeFloating,

        /// <summary>Dock the window.</summary>
        MakeDockable,

        /// <summary>Auto-hide the window.</summary>
        MakeAutoHide
    }
}
