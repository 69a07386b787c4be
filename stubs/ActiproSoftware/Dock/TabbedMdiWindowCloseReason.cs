// Stand-in for Actipro UIStudio Dock: TabbedMdiWindowCloseReason enum.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Why a window is closed.
    /// </summary>
    public enum TabbedMdiWindowCloseReason
    {
        /// <summary>Closed by the user or on the user's behalf.</summary>
        User
    }
}
