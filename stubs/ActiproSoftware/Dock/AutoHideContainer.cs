// Stand-in for Actipro UIStudio Dock: AutoHideContainer, the tab strip of auto-hidden tool windows at one edge.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// The strip, next to a tool window container's edge, holding the tabs of its auto-hidden windows.
    /// </summary>
    public class AutoHideContainer
    {
        #region Fields

        private readonly AutoHideTabStripPanel _autoHideTabStripPanel = new AutoHideTabStripPanel();

        /// <summary>The WinForms strip showing one tab per open auto-hidden window.</summary>
        internal readonly ToolStrip Strip;

        #endregion

        #region Constructor

        internal AutoHideContainer(ToolStrip strip)
        {
            Strip = strip;
        }

        #endregion

        #region Properties

        /// <summary>Gets the tab groups of the strip.</summary>
        public AutoHideTabStripPanel AutoHideTabStripPanel
        {
            get { return _autoHideTabStripPanel; }
        }

        #endregion
    }
}
