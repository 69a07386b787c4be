// Stand-in for Actipro Drawing: LinearGradientColorPosition, a colour stop of a gradient (cosmetic).
using System.Drawing;

namespace ActiproSoftware.Drawing
{
    /// <summary>
    /// A colour at a relative position (0 to 1) of a gradient.
    /// </summary>
    public class LinearGradientColorPosition
    {
        #region Fields

        private readonly Color _color;
        private readonly float _position;

        #endregion

        #region Constructor

        /// <summary>Creates a colour stop.</summary>
        public LinearGradientColorPosition(Color color, float position)
        {
            _color = color;
            _position = position;
        }

        #endregion
    }
}
