// Stand-in for Actipro UIStudio Dock: ToolWindowContainer, docked tool windows sharing a title bar and tabs.
using System.Collections.Generic;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// An edge panel of the host holding docked tool windows: a title bar for the selected window and, with
    /// two or more open windows, a tab per window at the bottom. It hides itself when no window is open.
    /// </summary>
    public class ToolWindowContainer : ContainerControl
    {
        #region Fields

        private readonly ToolStrip _caption;
        private readonly ToolStrip _tabs;
        private DockManager _dockManager;

        /// <summary>The window shown by the container.</summary>
        internal ToolWindow Selected;

        /// <summary>The auto-hide strip of the container, once a window of it was auto-hidden.</summary>
        internal AutoHideContainer AutoHideContainer;

        /// <summary>The splitter resizing the container.</summary>
        internal Splitter Splitter;

        /// <summary>The windows placed in the container, in the order they were first added (the tab order).</summary>
        private readonly List<ToolWindow> _windows = new List<ToolWindow>();

        #endregion

        #region Constructor

        /// <summary>Creates an empty container.</summary>
        public ToolWindowContainer()
        {
            _tabs = new ToolStrip();
            _tabs.Dock = DockStyle.Bottom;
            _tabs.GripStyle = ToolStripGripStyle.Hidden;
            _tabs.ShowItemToolTips = true;
            _tabs.Visible = false;
            _caption = DockManager.CreateCaption(delegate { return Selected; });
            Controls.Add(_tabs);
            Controls.Add(_caption);
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the owning manager; setting it registers the container.</summary>
        public DockManager DockManager
        {
            get { return _dockManager; }
            set
            {
                _dockManager = value;
                if (value != null)
                    value.AddContainer(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>Auto-hides all open windows of the container as one tab group.</summary>
        public void AutoHide()
        {
            if (_dockManager != null)
                _dockManager.AutoHide(this);
        }

        /// <summary>A tool window added to the container fills it and makes the container its home.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ToolWindow window = e.Control as ToolWindow;
            if (window == null)
                return;
            window.Home = this;
            if (!_windows.Contains(window))
                _windows.Add(window);
            window.Dock = DockStyle.Fill;
            Controls.SetChildIndex(window, 0);
            RefreshView();
        }

        /// <summary>Returns the open windows docked in the container.</summary>
        internal List<ToolWindow> DockedWindows()
        {
            return _windows.FindAll(delegate(ToolWindow w) { return w.Parent == this && w.IsOpen; });
        }

        /// <summary>Shows the selected window, its title, the tabs, and hides the container when empty.</summary>
        internal void RefreshView()
        {
            List<ToolWindow> windows = DockedWindows();
            if (!windows.Contains(Selected))
                Selected = windows.Count > 0 ? windows[0] : null;
            foreach (Control control in Controls)
            {
                if (control is ToolWindow)
                    control.Visible = control == Selected;
            }
            DockManager.UpdateCaption(_caption, Selected);
            _tabs.Items.Clear();
            if (windows.Count > 1)
            {
                foreach (ToolWindow window in windows)
                    _tabs.Items.Add(DockManager.CreateTab(window, window == Selected));
            }
            _tabs.Visible = windows.Count > 1;
            Visible = windows.Count > 0;
            if (Splitter != null)
                Splitter.Visible = windows.Count > 0;
        }

        #endregion
    }
}
