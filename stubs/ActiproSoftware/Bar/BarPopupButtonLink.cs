// Stand-in for Actipro UIStudio Bar: BarPopupButtonLink, a sub-menu built from its links each time it opens.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Link of a <see cref="BarPopupButtonCommand"/>. Before its sub-menu opens the manager raises CommandPopup
    /// (so <see cref="CommandLinks"/> can be refilled) and then builds the sub-menu from CommandLinks.
    /// </summary>
    public class BarPopupButtonLink : BarCommandLink
    {
        #region Fields

        private readonly BarCommandLinkCollection _commandLinks = new BarCommandLinkCollection();

        #endregion

        #region Constructor

        /// <summary>Places a sub-menu command.</summary>
        public BarPopupButtonLink(BarPopupButtonCommand command)
            : base(command)
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets the sub-menu items.</summary>
        public BarCommandLinkCollection CommandLinks
        {
            get { return _commandLinks; }
        }

        #endregion

        #region Items

        internal override ToolStripItem CreateItem(BarManager manager, bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            // A placeholder lets WinForms open the drop-down; the real items are built on opening.
            item.DropDownItems.Add(BarManager.CreateEmptyItem());
            item.DropDown.ShowItemToolTips = true;
            item.DropDownOpening += delegate { manager.OnPopup(this, item.DropDownItems, _commandLinks); };
            manager.Decorate(item, this, inMenu);
            return item;
        }

        #endregion
    }
}
