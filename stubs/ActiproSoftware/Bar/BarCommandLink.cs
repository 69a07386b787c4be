// Stand-in for Actipro UIStudio Bar: BarCommandLink, one placement of a command in a bar or menu.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// A placement of a command in a toolbar, the menu bar, a popup menu or a sub-menu. While the placement is
    /// on screen the link owns the WinForms item that shows it.
    /// </summary>
    public abstract class BarCommandLink
    {
        #region Fields

        private readonly BarCommand _command;

        /// <summary>The item currently showing this link, or null.</summary>
        internal ToolStripItem Item;

        #endregion

        #region Constructor

        internal BarCommandLink(BarCommand command)
        {
            _command = command;
            command.Links.Add(this);
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets whether a separator is drawn before this link.</summary>
        public bool BeginAGroup { get; set; }

        /// <summary>Gets the command of the link.</summary>
        public BarCommand CommandCore
        {
            get { return _command; }
        }

        #endregion

        #region Items

        /// <summary>Creates the item that shows this link; inMenu selects menu items over toolbar buttons.</summary>
        internal abstract ToolStripItem CreateItem(BarManager manager, bool inMenu);

        /// <summary>Copies the command state to the item on screen.</summary>
        internal virtual void RefreshItem()
        {
            if (Item == null)
                return;
            Item.Enabled = _command.Enabled;
            Item.Text = _command.Text;
        }

        #endregion
    }
}
