// Stand-in for Actipro Drawing: MultiColorLinearGradient, a gradient description (cosmetic).
using System.Drawing;

namespace ActiproSoftware.Drawing
{
    /// <summary>
    /// A linear gradient through several colours, used by renderer settings.
    /// </summary>
    public class MultiColorLinearGradient
    {
        /// <summary>Gets or sets the gradient angle in degrees.</summary>
        public int Angle { get; set; }

        /// <summary>Gets or sets the start colour.</summary>
        public Color StartColor { get; set; }

        /// <summary>Gets or sets the end colour.</summary>
        public Color EndColor { get; set; }

        /// <summary>Gets or sets the colours between start and end.</summary>
        public LinearGradientColorPosition[] IntermediateColors { get; set; }
    }
}
