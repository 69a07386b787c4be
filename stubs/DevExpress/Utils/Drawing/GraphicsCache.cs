// Stand-in for DevExpress.Utils.Drawing GraphicsCache: a Graphics with cached solid brushes.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>
    /// Wraps the Graphics of one owner-draw call and caches the brushes it hands out.
    /// </summary>
    public class GraphicsCache
    {
        #region Fields
        private readonly Graphics _graphics;
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();
        #endregion

        #region Constructors
        internal GraphicsCache(Graphics graphics)
        {
            _graphics = graphics;
        }
        #endregion

        #region Methods
        public Brush GetSolidBrush(Color color)
        {
            SolidBrush brush;
            if (!_brushes.TryGetValue(color, out brush))
            {
                brush = new SolidBrush(color);
                _brushes.Add(color, brush);
            }
            return brush;
        }

        public void FillRectangle(Brush brush, Rectangle rect)
        {
            _graphics.FillRectangle(brush, rect);
        }

        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format)
        {
            _graphics.DrawString(text, font, brush, rect, format);
        }

        /// <summary>
        /// Disposes the cached brushes once the draw call is over.
        /// </summary>
        internal void Release()
        {
            foreach (SolidBrush brush in _brushes.Values)
            {
                brush.Dispose();
            }
            _brushes.Clear();
        }
        #endregion
    }
}
