// Stand-in for DevExpress.Utils AppearanceObject: font, colours and text layout of a grid element.
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Font and colours of a painted element. The owner-drawn filter list hands one to DrawItem
    /// handlers, which take their brushes, font and string format from it.
    /// </summary>
    public class AppearanceObject
    {
        #region Fields
        internal Color _foreColor = SystemColors.WindowText;
        internal Color _backColor = SystemColors.Window;
        #endregion

        #region Properties
        public Font Font { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();
        #endregion

        #region Methods
        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(_foreColor);
        }

        public Brush GetBackBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(_backColor);
        }

        /// <summary>
        /// Single-line, vertically centred, trimmed with an ellipsis.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }
        #endregion
    }
}
