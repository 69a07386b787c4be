// Stand-in for Actipro Drawing: SimpleBorder, a border description (cosmetic).
using System.Drawing;

namespace ActiproSoftware.Drawing
{
    /// <summary>
    /// A one-colour border of a given style.
    /// </summary>
    public class SimpleBorder
    {
        #region Fields

        private readonly SimpleBorderStyle _style;
        private readonly Color _color;

        #endregion

        #region Constructor

        /// <summary>Creates a border.</summary>
        public SimpleBorder(SimpleBorderStyle style, Color color)
        {
            _style = style;
            _color = color;
        }

        #endregion
    }
}
