// Stand-in for DevExpress.LookAndFeel LookAndFeelHelper: colours of the current look and feel.
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Colour look-ups for a look and feel.
    /// </summary>
    public static class LookAndFeelHelper
    {
        #region Methods
        /// <summary>
        /// The stand-in paints with the system theme, so a system colour maps to itself.
        /// </summary>
        public static Color GetSystemColor(UserLookAndFeel lookAndFeel, Color color)
        {
            return color;
        }
        #endregion
    }
}
