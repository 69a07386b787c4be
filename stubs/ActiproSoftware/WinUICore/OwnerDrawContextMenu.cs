// Stand-in for Actipro WinUICore: OwnerDrawContextMenu, a plain WinForms ContextMenu.
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore
{
    /// <summary>
    /// A context menu whose items are <see cref="OwnerDrawMenuItem"/>s.
    /// </summary>
    public class OwnerDrawContextMenu : ContextMenu
    {
    }
}
