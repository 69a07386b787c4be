// Stand-in for Actipro WinUICore: OwnerDrawMenuItem, a WinForms MenuItem that draws its own text.
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore
{
    /// <summary>
    /// A menu item; when OwnerDraw is set it measures and draws its text (and check mark) itself.
    /// </summary>
    public class OwnerDrawMenuItem : MenuItem
    {
        #region Constructors

        /// <summary>Creates an item without text.</summary>
        public OwnerDrawMenuItem()
        {
        }

        /// <summary>Creates an item with the given text.</summary>
        public OwnerDrawMenuItem(string text)
            : base(text)
        {
        }

        #endregion

        #region Drawing

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            Size size = TextRenderer.MeasureText(e.Graphics, Text.Replace("&", ""), SystemInformation.MenuFont);
            e.ItemWidth = size.Width + 24;
            e.ItemHeight = size.Height + 6;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            bool selected = (e.State & DrawItemState.Selected) != 0;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);
            Color color = !Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : SystemColors.MenuText;
            Rectangle textBounds = new Rectangle(e.Bounds.Left + 20, e.Bounds.Top, e.Bounds.Width - 20, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, Text, SystemInformation.MenuFont, textBounds, color, TextFormatFlags.VerticalCenter);
            if (Checked)
                TextRenderer.DrawText(e.Graphics, "\u2713", SystemInformation.MenuFont, new Rectangle(e.Bounds.Left + 4, e.Bounds.Top, 16, e.Bounds.Height), color, TextFormatFlags.VerticalCenter);
        }

        #endregion
    }
}
