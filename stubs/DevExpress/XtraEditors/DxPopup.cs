// Stand-in helper for the DevExpress editor pop-ups: drop-down lists, memo and calendar pop-ups.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Shows a control in a drop-down under an owner control; used by the editors and by the grid's
    /// column filter lists.
    /// </summary>
    internal static class DxPopup
    {
        #region Fields
        /// <summary>
        /// Number of open pop-ups; while one is open the grid keeps its editor when focus moves.
        /// </summary>
        internal static int OpenCount;
        #endregion

        #region Methods
        /// <summary>
        /// Drops the content below the given rectangle of the owner (its client area when null).
        /// </summary>
        internal static ToolStripDropDown Show(Control owner, Control content, Rectangle? at)
        {
            Rectangle below = at ?? owner.ClientRectangle;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.AutoSize = false;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.Size = content.Size;
            ToolStripDropDown dropDown = new ToolStripDropDown();
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
            OpenCount++;
            // Mono's message loop hands every key to the open drop-down first, as its keyboard capture:
            // all but Escape are left to the content (the list's arrows and Enter), and as Close keeps
            // the capture, which would swallow every key (Enter and Tab to the editor too) until the
            // next click, the closed drop-down lets go of it and gives the keys back to its owner.
            dropDown.PreviewKeyDown += delegate(object sender, PreviewKeyDownEventArgs e) { e.IsInputKey = e.KeyCode != Keys.Escape; };
            dropDown.Closed += delegate
            {
                OpenCount--;
                typeof(ToolStrip).GetProperty("KeyboardActive", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(dropDown, false);
                BaseEdit editor = owner as BaseEdit;
                if (editor != null)
                {
                    editor.FocusEditor();
                }
                else
                {
                    owner.Focus();
                }
            };
            dropDown.Show(owner, new Point(below.Left, below.Bottom));
            content.Focus();
            return dropDown;
        }

        /// <summary>
        /// Drops the items of a combo box as an owner-drawn list; a click or Enter on an entry
        /// closes the list and hands the entry to the picked action.
        /// </summary>
        internal static void ShowList(Control owner, Rectangle at, RepositoryItemComboBox combo, Action<object> picked)
        {
            ListBox list = new ListBox();
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.IntegralHeight = false;
            list.BorderStyle = BorderStyle.FixedSingle;
            list.Font = owner.Font;
            list.ItemHeight = owner.Font.Height + 4;
            foreach (object item in combo.Items)
            {
                list.Items.Add(item);
            }
            list.Size = new Size(Math.Max(at.Width, 160), Math.Min(Math.Max(list.Items.Count, 1), 15) * list.ItemHeight + 4);
            list.DrawItem += delegate(object sender, DrawItemEventArgs e) { combo.DrawListItem(list, e); };
            ToolStripDropDown dropDown = null;
            Action pick = delegate
            {
                object item = list.SelectedItem;
                dropDown.Close();
                if (item != null)
                {
                    picked(item);
                }
            };
            list.MouseClick += delegate { pick(); };
            list.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    pick();
                }
            };
            dropDown = Show(owner, list, at);
        }
        #endregion
    }
}
