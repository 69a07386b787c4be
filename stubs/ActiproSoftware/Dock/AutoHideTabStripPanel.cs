// Stand-in for Actipro UIStudio Dock: AutoHideTabStripPanel, the tab groups of an auto-hide strip.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// The groups of tabs in an <see cref="AutoHideContainer"/>; windows auto-hidden together form one group.
    /// </summary>
    public class AutoHideTabStripPanel
    {
        #region Fields

        private readonly AutoHideTabGroupCollection _tabGroups = new AutoHideTabGroupCollection();

        #endregion

        #region Constructor

        internal AutoHideTabStripPanel()
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets the tab groups.</summary>
        public AutoHideTabGroupCollection TabGroups
        {
            get { return _tabGroups; }
        }

        #endregion
    }
}
