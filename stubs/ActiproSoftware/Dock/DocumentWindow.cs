// Stand-in for Actipro UIStudio Dock: DocumentWindow, a tab of the central document area.
namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// A document window: a tab of the manager's central area once activated; closing removes and disposes it.
    /// </summary>
    public class DocumentWindow : TabbedMdiWindow
    {
        #region Fields

        private bool _modified;

        #endregion

        #region Properties

        /// <summary>Gets or sets whether the document is modified (the tab shows "*").</summary>
        public virtual bool Modified
        {
            get { return _modified; }
            set
            {
                _modified = value;
                if (DockManager != null)
                    DockManager.RefreshWindow(this);
            }
        }

        #endregion
    }
}
