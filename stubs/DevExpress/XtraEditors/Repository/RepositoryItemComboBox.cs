// Stand-in for DevExpress.XtraEditors.Repository RepositoryItemComboBox: settings and list of a combo box cell editor.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Combo box editor: a text box whose button drops the Items list; picking an entry puts its
    /// text in the editor. The grid's column filter list is one of these too, so DrawItem handlers
    /// can paint its entries.
    /// </summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEditBase
    {
        #region Fields
        private ComboBoxItemCollection _items = new ComboBoxItemCollection();
        #endregion

        #region Events
        /// <summary>
        /// Raised when the list drops down; the sender is the editor.
        /// </summary>
        public event EventHandler Popup;

        /// <summary>
        /// Raised to paint each list entry.
        /// </summary>
        public event ListBoxDrawItemEventHandler DrawItem;
        #endregion

        #region Constructors
        public RepositoryItemComboBox()
        {
        }
        #endregion

        #region Properties
        public ComboBoxItemCollection Items => _items;

        public DefaultBoolean AllowNullInput { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// The list is read only when it drops down, so there is no redraw to hold back.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        public void CancelUpdate()
        {
        }
        #endregion

        #region Internal
        internal override void CopyParts()
        {
            ComboBoxItemCollection items = new ComboBoxItemCollection();
            items.AddRange(_items._list);
            _items = items;
        }

        internal override void DropDown(TextEdit editor)
        {
            Popup?.Invoke(editor, EventArgs.Empty);
            DxPopup.ShowList(editor, editor.ClientRectangle, this, delegate(object item)
            {
                editor.Text = item.ToString();
            });
        }

        /// <summary>
        /// Paints one entry of a dropped list: DrawItem handlers first, else highlight and text.
        /// </summary>
        internal void DrawListItem(ListBox list, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            GraphicsCache cache = new GraphicsCache(e.Graphics);
            AppearanceObject appearance = new AppearanceObject();
            appearance.Font = list.Font;
            ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(e.State, cache, appearance, e.Bounds, list.Items[e.Index], e.Graphics);
            DrawItem?.Invoke(this, args);
            if (!args.Handled)
            {
                bool selected = (e.State & DrawItemState.Selected) != 0;
                cache.FillRectangle(selected ? cache.GetSolidBrush(SystemColors.Highlight) : appearance.GetBackBrush(cache), e.Bounds);
                Brush fore = selected ? cache.GetSolidBrush(SystemColors.HighlightText) : appearance.GetForeBrush(cache);
                cache.DrawString(Convert.ToString(args.Item), list.Font, fore, e.Bounds, appearance.GetStringFormat());
            }
            cache.Release();
        }
        #endregion
    }
}
