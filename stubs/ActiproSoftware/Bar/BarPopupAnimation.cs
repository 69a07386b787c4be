// Stand-in for Actipro UIStudio Bar: BarPopupAnimation enum (menus open without animation here).
namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Menu opening animation.
    /// </summary>
    public enum BarPopupAnimation
    {
        /// <summary>No animation.</summary>
        None
    }
}
