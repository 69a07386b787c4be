// Stand-in for Actipro Drawing: SimpleBorderStyle enum.
namespace ActiproSoftware.Drawing
{
    /// <summary>
    /// Style of a <see cref="SimpleBorder"/>.
    /// </summary>
    public enum SimpleBorderStyle
    {
        /// <summary>A solid line.</summary>
        FixedFilled
    }
}
