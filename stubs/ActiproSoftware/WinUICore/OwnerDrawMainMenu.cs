// Stand-in for Actipro WinUICore: OwnerDrawMainMenu, a plain WinForms MainMenu.
using ActiproSoftware.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore
{
    /// <summary>
    /// A main menu with an image list and colour scheme setting (menus are drawn by WinForms).
    /// </summary>
    public class OwnerDrawMainMenu : MainMenu
    {
        /// <summary>Gets or sets the menu images.</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Gets or sets the colour scheme (kept, not drawn).</summary>
        public WindowsColorScheme ColorScheme { get; set; }
    }
}
