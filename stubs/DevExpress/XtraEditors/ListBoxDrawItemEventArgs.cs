// Stand-in for DevExpress.XtraEditors ListBoxDrawItemEventArgs: owner drawing of a combo list entry.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Data of RepositoryItemComboBox.DrawItem: one list entry to paint. A handler that sets
    /// Handled has painted the entry; otherwise the list paints its text itself.
    /// </summary>
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        #region Constructors
        internal ListBoxDrawItemEventArgs(DrawItemState state, GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, Graphics graphics)
        {
            State = state;
            Cache = cache;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Graphics = graphics;
        }
        #endregion

        #region Properties
        public DrawItemState State { get; }

        public GraphicsCache Cache { get; }

        public AppearanceObject Appearance { get; }

        public Rectangle Bounds { get; }

        public object Item { get; }

        public Graphics Graphics { get; }

        public bool Handled { get; set; }
        #endregion
    }

    /// <summary>
    /// Handler of RepositoryItemComboBox.DrawItem.
    /// </summary>
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
