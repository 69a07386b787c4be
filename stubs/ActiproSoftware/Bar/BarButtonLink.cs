// Stand-in for Actipro UIStudio Bar: BarButtonLink, a menu item or toolbar button of a BarButtonCommand.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Link of a <see cref="BarButtonCommand"/>: a menu item (with its shortcut text) or a toolbar button.
    /// </summary>
    public class BarButtonLink : BarCommandLink
    {
        #region Constructors

        /// <summary>Places an existing command.</summary>
        public BarButtonLink(BarButtonCommand command)
            : base(command)
        {
        }

        /// <summary>
        /// Creates a new command "category.name" and places it: enabled, checkable, checked, and whether a
        /// separator comes before it.
        /// </summary>
        public BarButtonLink(string category, string name, string text, int imageIndex, bool enabled, bool checkable, bool isChecked, bool beginAGroup)
            : base(new BarButtonCommand(category, name, text, imageIndex))
        {
            Command.Enabled = enabled;
            Command.Checkable = checkable;
            Command.Checked = isChecked;
            BeginAGroup = beginAGroup;
        }

        #endregion

        #region Properties

        /// <summary>Gets the command of the link.</summary>
        public BarButtonCommand Command
        {
            get { return (BarButtonCommand)CommandCore; }
        }

        #endregion

        #region Items

        internal override ToolStripItem CreateItem(BarManager manager, bool inMenu)
        {
            ToolStripItem item;
            if (inMenu)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                foreach (Keys keys in Command.KeyboardShortcuts.KeyList)
                {
                    menuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(keys);
                    break;
                }
                item = menuItem;
            }
            else
            {
                item = new ToolStripButton();
            }
            item.Click += delegate { manager.OnLinkClick(this); };
            manager.Decorate(item, this, inMenu);
            return item;
        }

        internal override void RefreshItem()
        {
            base.RefreshItem();
            ToolStripMenuItem menuItem = Item as ToolStripMenuItem;
            if (menuItem != null)
                menuItem.Checked = Command.Checked;
            ToolStripButton button = Item as ToolStripButton;
            if (button != null)
                button.Checked = Command.Checked;
        }

        #endregion
    }
}
