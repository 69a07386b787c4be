// Stand-in for Actipro UIStudio Dock: TabbedMdiWindow, the common base of tool windows and document windows.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// A window managed by a <see cref="DockManager"/>: a container control shown as a tab, which the manager
    /// activates, closes (raising <see cref="Closing"/> and <see cref="Closed"/>) and tracks.
    /// </summary>
    public class TabbedMdiWindow : ContainerControl
    {
        #region Fields

        private DockManager _dockManager;

        /// <summary>Whether the window is open (shown in its place) rather than closed.</summary>
        internal bool IsOpen { get; set; }

        #endregion

        #region Constructor

        internal TabbedMdiWindow()
        {
            ImageIndex = -1;
        }

        #endregion

        #region Properties

        /// <summary>Gets whether this is a tool window or a document window.</summary>
        public DockObjectType DockObjectType
        {
            get { return this is ToolWindow ? DockObjectType.ToolWindow : DockObjectType.DocumentWindow; }
        }

        /// <summary>Gets or sets the tab tool tip (set by WindowTabToolTipDisplaying handlers).</summary>
        public string ToolTipText { get; set; }

        /// <summary>Gets or sets the unique key of the window.</summary>
        public string Key { get; set; }

        /// <summary>Gets or sets the tab image index in the manager's image list.</summary>
        public int ImageIndex { get; set; }

        /// <summary>Gets or sets the tab image (used before the image list).</summary>
        public Image Image { get; set; }

        /// <summary>Gets or sets the owning manager; setting it registers the window.</summary>
        public DockManager DockManager
        {
            get { return _dockManager; }
            set
            {
                if (_dockManager == value)
                    return;
                _dockManager = value;
                if (value != null)
                    value.Register(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>Shows, selects and focuses the window.</summary>
        public void Activate()
        {
            Activate(true);
        }

        /// <summary>Shows and selects the window; focuses it when <paramref name="focus"/> is true.</summary>
        public void Activate(bool focus)
        {
            if (_dockManager != null)
                _dockManager.ActivateWindow(this, focus);
            else if (focus)
                Focus();
        }

        /// <summary>Closes the window (a tool window is hidden, a document window removed and disposed).</summary>
        public void Close()
        {
            Close(TabbedMdiWindowCloseReason.User);
        }

        /// <summary>Closes the window for the given reason.</summary>
        public void Close(TabbedMdiWindowCloseReason reason)
        {
            if (_dockManager != null)
                _dockManager.CloseWindow(this);
        }

        #endregion

        #region Events

        /// <summary>Raised before the window closes; cancellable.</summary>
        public event TabbedMdiWindowClosingEventHandler Closing;

        /// <summary>Raised after the window closed.</summary>
        public event TabbedMdiWindowEventHandler Closed;

        internal void RaiseClosing(TabbedMdiWindowClosingEventArgs e)
        {
            if (Closing != null)
                Closing(this, e);
        }

        internal void RaiseClosed(TabbedMdiWindowEventArgs e)
        {
            if (Closed != null)
                Closed(this, e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (_dockManager != null)
                _dockManager.OnWindowEnter(this);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (_dockManager != null)
                _dockManager.OnWindowLeave(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_dockManager != null)
                _dockManager.RefreshWindow(this);
        }

        #endregion
    }
}
