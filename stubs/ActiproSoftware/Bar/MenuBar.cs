// Stand-in for Actipro UIStudio Bar: MenuBar, the main menu bar shown as a WinForms MenuStrip.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// The main menu bar: a toolbar whose links are top-level menus, shown on a whole row.
    /// </summary>
    public class MenuBar : DockableToolBar
    {
        #region Constructor

        /// <summary>Creates the menu bar with the given name.</summary>
        public MenuBar(string name)
            : base(name)
        {
        }

        #endregion

        #region Internal

        internal override bool IsMenu
        {
            get { return true; }
        }

        internal override ToolStrip CreateStrip()
        {
            return new MenuStrip();
        }

        #endregion
    }
}
