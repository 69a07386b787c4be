// Stand-in for Actipro UIStudio Bar: BarComboBoxLink, a ToolStripComboBox showing a BarComboBoxCommand.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Link of a <see cref="BarComboBoxCommand"/>, shown as a drop-down list.
    /// </summary>
    public class BarComboBoxLink : BarCommandLink
    {
        #region Fields

        private bool _refreshing;

        #endregion

        #region Constructor

        /// <summary>Places a combo box command.</summary>
        public BarComboBoxLink(BarComboBoxCommand command)
            : base(command)
        {
        }

        #endregion

        #region Items

        internal override ToolStripItem CreateItem(BarManager manager, bool inMenu)
        {
            BarComboBoxCommand command = (BarComboBoxCommand)CommandCore;
            ToolStripComboBox combo = new ToolStripComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.AutoSize = false;
            combo.Width = command.Width;
            combo.ToolTipText = command.ToolTipText ?? command.Text.Replace("&", "");
            combo.SelectedIndexChanged += delegate
            {
                if (_refreshing)
                    return;
                command.SetChosenIndex(combo.SelectedIndex);
                manager.OnLinkClick(this);
            };
            combo.Tag = this;
            Item = combo;
            RefreshItem();
            return combo;
        }

        internal override void RefreshItem()
        {
            ToolStripComboBox combo = Item as ToolStripComboBox;
            if (combo == null)
                return;
            BarComboBoxCommand command = (BarComboBoxCommand)CommandCore;
            _refreshing = true;
            try
            {
                combo.Enabled = command.Enabled;
                combo.Items.Clear();
                combo.Items.AddRange(command.Items.ToArray());
                combo.SelectedIndex = command.SelectedIndex;
            }
            finally
            {
                _refreshing = false;
            }
        }

        #endregion
    }
}
