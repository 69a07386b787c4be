// Stand-in for Actipro UIStudio Bar: BarDockArea, the edge strip of a host that shows its toolbars.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Edge area of a host control. The manager shows its menu bar and toolbars in the area docked at the top;
    /// the area lays them out in rows and takes the height they need (none when empty).
    /// </summary>
    public class BarDockArea : Control
    {
        #region Fields

        private BarManager _barManager;

        #endregion

        #region Properties

        /// <summary>Gets or sets the manager whose toolbars this area can show.</summary>
        public BarManager BarManager
        {
            get { return _barManager; }
            set
            {
                _barManager = value;
                if (value != null)
                    value.AddArea(this);
            }
        }

        #endregion

        #region Layout

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            if (_barManager != null)
                _barManager.PlaceBars();
        }

        /// <summary>Places the visible toolbars row by row (wrapping when a row is full) and fits the height.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<DockableToolBar> bars = new List<DockableToolBar>();
            foreach (Control control in Controls)
            {
                DockableToolBar bar = control.Tag as DockableToolBar;
                if (bar != null && bar.Active)
                    bars.Add(bar);
            }
            int x = 0, y = 0, rowHeight = 0, row = 0;
            foreach (DockableToolBar bar in bars.OrderBy(b => b.DockedRow).ThenBy(b => b.DockedColumn))
            {
                bool fullRow = bar.IsMenu || bar.RequiresFullRow;
                int width = fullRow ? Width : bar.Strip.PreferredSize.Width;
                int height = StripHeight(bar.Strip);
                if (x > 0 && (fullRow || bar.DockedRow != row || x + width > Width))
                {
                    y += rowHeight;
                    x = 0;
                    rowHeight = 0;
                }
                row = bar.DockedRow;
                bar.Strip.SetBounds(x, y, width, height);
                x += width;
                rowHeight = Math.Max(rowHeight, height);
            }
            y += rowHeight;
            if ((Dock == DockStyle.Top || Dock == DockStyle.Bottom) && Height != y)
                Height = y;
        }

        /// <summary>Height a horizontal strip needs: its tallest item plus padding (not its current item heights).</summary>
        private static int StripHeight(ToolStrip strip)
        {
            int height = 16;
            foreach (ToolStripItem item in strip.Items)
                height = Math.Max(height, item.GetPreferredSize(Size.Empty).Height + item.Margin.Vertical);
            return height + strip.Padding.Vertical;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && _barManager != null)
                _barManager.ShowToolBarMenu(PointToScreen(e.Location));
        }

        #endregion
    }
}
