// Stand-in for Actipro UIStudio Bar: BarExpanderButtonLink, the place of an expander list in a menu.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Link of a <see cref="BarExpanderButtonCommand"/>: when the menu holding it opens, it is replaced by the
    /// command's CommandLinks (after CommandPopup has been raised for the command).
    /// </summary>
    public class BarExpanderButtonLink : BarCommandLink
    {
        #region Constructor

        /// <summary>Places an expander command.</summary>
        public BarExpanderButtonLink(BarExpanderButtonCommand command)
            : base(command)
        {
        }

        #endregion

        #region Items

        internal override ToolStripItem CreateItem(BarManager manager, bool inMenu)
        {
            // Only reached on a toolbar: there the list is offered as a drop-down.
            ToolStripDropDownButton item = new ToolStripDropDownButton();
            item.DropDownItems.Add(BarManager.CreateEmptyItem());
            item.DropDownOpening += delegate
            {
                manager.OnPopup(this, item.DropDownItems, ((BarExpanderButtonCommand)CommandCore).CommandLinks);
            };
            manager.Decorate(item, this, false);
            return item;
        }

        #endregion
    }
}
