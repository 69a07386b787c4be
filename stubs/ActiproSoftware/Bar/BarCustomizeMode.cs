// Stand-in for Actipro UIStudio Bar: BarCustomizeMode enum.
namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Customization mode of a <see cref="BarManager"/>.
    /// </summary>
    public enum BarCustomizeMode
    {
        /// <summary>All toolbars can be customized (here: shown or hidden).</summary>
        All
    }
}
