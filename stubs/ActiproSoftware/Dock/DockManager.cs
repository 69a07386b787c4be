// Stand-in for Actipro UIStudio Dock: DockManager, docking built on WinForms Panel/ToolStrip/Splitter/Form.
using ActiproSoftware.UIStudio.TabStrip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Docking manager of a host form. Tool windows are shown in their containers at the host's edges (with
    /// splitters), floating in owned forms or auto-hidden behind edge tabs; document windows are tabs of a
    /// central area. The manager tracks the selected document and the focused tool window and raises the
    /// window events in this order: Activating, Activated, SelectedDocumentChanged when activating; the
    /// window's Closing, WindowClosing, (removal), WindowClosed, the window's Closed when closing.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        #region Fields

        private readonly List<ToolWindow> _toolWindows = new List<ToolWindow>();
        private readonly List<DocumentWindow> _documents = new List<DocumentWindow>();
        private readonly List<ToolWindowContainer> _containers = new List<ToolWindowContainer>();
        private Control _hostContainerControl;
        private Panel _documentArea;
        private ToolStrip _documentTabs;
        private ToolStripButton _documentClose;
        private Panel _slidePanel;
        private ToolStrip _slideCaption;
        private ToolWindow _slideWindow;
        private DocumentWindow _selectedDocument;
        private ToolWindow _focusedToolWindow;
        private string _modifiedMarks;

        #endregion

        #region Constructor

        /// <summary>Creates a manager owned by a designer container.</summary>
        public DockManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets the renderer (kept; drawing uses the WinForms strip renderer).</summary>
        public DockRendererBase DockRenderer { get; set; }

        /// <summary>Gets or sets the document style (documents are always tabs).</summary>
        public DocumentMdiStyle DocumentMdiStyle { get; set; }

        /// <summary>Gets or sets the host; setting it adds the central document area to it.</summary>
        public Control HostContainerControl
        {
            get { return _hostContainerControl; }
            set
            {
                _hostContainerControl = value;
                if (value != null && _documentArea == null)
                    CreateAreas(value);
            }
        }

        /// <summary>Gets or sets the tab images (by window ImageIndex).</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Gets or sets the document tab renderer (kept, not used).</summary>
        public TabStripRendererBase TabbedMdiContainerTabStripRenderer { get; set; }

        /// <summary>Gets or sets whether document tabs show their images.</summary>
        public bool TabbedMdiTabImagesVisible { get; set; }

        /// <summary>Gets or sets the tool window tab renderer (kept, not used).</summary>
        public TabStripRendererBase ToolWindowContainerTabStripRenderer { get; set; }

        /// <summary>Gets or sets the document strip buttons (tabs that do not fit go to the overflow drop-down).</summary>
        public TabbedMdiContainerButtonStyle TabbedMdiContainerButtonStyle { get; set; }

        /// <summary>Gets the selected document window, or null.</summary>
        public DocumentWindow SelectedDocument
        {
            get { return _selectedDocument; }
        }

        /// <summary>Gets the open tool window that last received focus, or null once a document took it.</summary>
        public ToolWindow FocusedToolWindow
        {
            get { return _focusedToolWindow != null && _focusedToolWindow.IsOpen ? _focusedToolWindow : null; }
        }

        /// <summary>Gets all tool windows, open or closed.</summary>
        public ToolWindowCollection ToolWindows
        {
            get { return new ToolWindowCollection(_toolWindows); }
        }

        /// <summary>Gets the open document windows.</summary>
        public DocumentWindowCollection DocumentWindows
        {
            get { return new DocumentWindowCollection(_documents); }
        }

        /// <summary>Gets the open document windows in tab order.</summary>
        public DocumentWindowCollection ActiveDocuments
        {
            get { return new DocumentWindowCollection(_documents); }
        }

        /// <summary>Gets the current tool window layout (the format of <see cref="SaveToolWindowLayoutToFile"/>).</summary>
        public XmlDocument ToolWindowLayoutData
        {
            get { return BuildLayout(); }
        }

        #endregion

        #region Events

        /// <summary>Declared for compatibility; this stand-in has no active-files list, so it is never raised.</summary>
        public event TabbedMdiWindowContextMenuEventHandler ActiveFilesContextMenu { add { } remove { } }

        /// <summary>Raised before an auto-hidden tool window slides out.</summary>
        public event TabbedMdiWindowEventHandler AutoHideToolWindowDisplaying;

        /// <summary>Raised after a slid-out tool window was hidden again.</summary>
        public event TabbedMdiWindowEventHandler AutoHideToolWindowHiding;

        /// <summary>Raised while a tool window layout file is loaded.</summary>
        public event DockLoadCustomToolWindowLayoutDataEventHandler LoadCustomToolWindowLayoutData;

        /// <summary>Declared for compatibility; there is no Ctrl+Tab window navigation, so it is never raised.</summary>
        public event NextWindowNavigationEventHandler NextWindowNavigationSelectionChanged { add { } remove { } }

        /// <summary>Raised while a tool window layout file is saved.</summary>
        public event DockSaveCustomToolWindowLayoutDataEventHandler SaveCustomToolWindowLayoutData;

        /// <summary>Raised when another document (or none) became the selected one.</summary>
        public event TabbedMdiWindowEventHandler SelectedDocumentChanged;

        /// <summary>Declared for compatibility; windows are not dragged here, so it is never raised.</summary>
        public event EventHandler ToolWindowDragged { add { } remove { } }

        /// <summary>Declared for compatibility; windows are not dragged here, so it is never raised.</summary>
        public event CancelEventHandler ToolWindowDragging { add { } remove { } }

        /// <summary>Raised after a tool window layout file was applied.</summary>
        public event EventHandler ToolWindowLayoutLoaded;

        /// <summary>Raised before a tool window layout file is applied.</summary>
        public event EventHandler ToolWindowLayoutLoading;

        /// <summary>Raised after a window was shown and selected.</summary>
        public event TabbedMdiWindowEventHandler WindowActivated;

        /// <summary>Raised before a window is shown and selected.</summary>
        public event TabbedMdiWindowEventHandler WindowActivating;

        /// <summary>Raised after a window closed.</summary>
        public event TabbedMdiWindowEventHandler WindowClosed;

        /// <summary>Raised before a window closes (after the window's own Closing); cancellable.</summary>
        public event TabbedMdiWindowClosingEventHandler WindowClosing;

        /// <summary>Raised when a tab or title bar is right-clicked; Cancel suppresses the built-in menu.</summary>
        public event TabbedMdiWindowContextMenuEventHandler WindowContextMenu;

        /// <summary>Raised when a window is registered with the manager.</summary>
        public event TabbedMdiWindowEventHandler WindowCreated;

        /// <summary>Raised when a registered window is disposed.</summary>
        public event TabbedMdiWindowEventHandler WindowDisposed;

        /// <summary>Raised when focus moves into a window.</summary>
        public event TabbedMdiWindowEventHandler WindowFocused;

        /// <summary>Raised when a window is registered, before WindowCreated.</summary>
        public event TabbedMdiWindowEventHandler WindowInitializing;

        /// <summary>Raised before a tab tool tip shows; the tip is the window's ToolTipText afterwards.</summary>
        public event TabbedMdiWindowEventHandler WindowTabToolTipDisplaying;

        private void Raise(TabbedMdiWindowEventHandler handler, TabbedMdiWindow window)
        {
            if (handler != null)
                handler(this, new TabbedMdiWindowEventArgs(window));
        }

        #endregion

        #region ISupportInitialize

        /// <summary>Starts the designer initialization.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Lays out the containers: default edges and sizes, splitters, visible windows.</summary>
        public void EndInit()
        {
            if (_hostContainerControl == null)
                return;
            _hostContainerControl.Controls.SetChildIndex(_documentArea, 0);
            foreach (ToolWindow window in _toolWindows)
            {
                if (window.Home == null)
                {
                    ToolWindowContainer container = new ToolWindowContainer();
                    container.Dock = DockStyle.Right;
                    container.DockManager = this;
                    container.Controls.Add(window);
                }
            }
            DockStyle[] sides = { DockStyle.Left, DockStyle.Bottom, DockStyle.Right, DockStyle.Top };
            int nextSide = 0;
            foreach (ToolWindowContainer container in _containers)
            {
                List<ToolWindow> windows = container.DockedWindows();
                if (container.Parent == null)
                {
                    _hostContainerControl.Controls.Add(container);
                    _hostContainerControl.Controls.SetChildIndex(container, 1);
                }
                if (container.Dock == DockStyle.None && windows.Count > 0)
                    container.Dock = sides[nextSide++ % sides.Length];
                bool vertical = container.Dock == DockStyle.Left || container.Dock == DockStyle.Right;
                int size = 0;
                foreach (ToolWindow window in windows)
                    size = Math.Max(size, vertical ? window.DockedSize.Width : window.DockedSize.Height);
                if (vertical && container.Width < 20)
                    container.Width = Math.Max(size, 100);
                else if (!vertical && container.Height < 20)
                    container.Height = Math.Max(size, 100);
                if (container.Splitter == null && container.Dock != DockStyle.None && container.Dock != DockStyle.Fill)
                {
                    container.Splitter = new Splitter();
                    container.Splitter.Dock = container.Dock;
                    _hostContainerControl.Controls.Add(container.Splitter);
                    _hostContainerControl.Controls.SetChildIndex(container.Splitter, _hostContainerControl.Controls.GetChildIndex(container));
                }
                container.RefreshView();
            }
        }

        #endregion

        #region Public methods

        /// <summary>Closes every open document (each one is selected before it closes).</summary>
        public void CloseAllActiveDocuments(bool flag)
        {
            foreach (DocumentWindow document in _documents.ToArray())
            {
                document.Activate(false);
                document.Close();
            }
        }

        /// <summary>Closes (hides) every open tool window.</summary>
        public void CloseAllActiveToolWindows(bool flag)
        {
            foreach (ToolWindow window in _toolWindows.ToArray())
                CloseWindow(window);
        }

        /// <summary>Opens every closed tool window again, in the state it had.</summary>
        public void ActivateAllInactiveToolWindows()
        {
            foreach (ToolWindow window in _toolWindows.ToArray())
            {
                if (!window.IsOpen)
                    ActivateWindow(window, false);
            }
        }

        /// <summary>Writes the container edges and sizes and each tool window's state to an XML file.</summary>
        public void SaveToolWindowLayoutToFile(string path)
        {
            if (SaveCustomToolWindowLayoutData != null)
                SaveCustomToolWindowLayoutData(this, new DockSaveCustomToolWindowLayoutDataEventArgs());
            BuildLayout().Save(path);
        }

        /// <summary>Applies a layout written by <see cref="SaveToolWindowLayoutToFile"/>.</summary>
        public void LoadToolWindowLayoutFromFile(string path)
        {
            XmlDocument layout = new XmlDocument();
            layout.Load(path);
            if (ToolWindowLayoutLoading != null)
                ToolWindowLayoutLoading(this, EventArgs.Empty);
            foreach (XmlElement element in layout.DocumentElement.SelectNodes("Container"))
            {
                int index = int.Parse(element.GetAttribute("Index"));
                if (index >= _containers.Count)
                    continue;
                ToolWindowContainer container = _containers[index];
                container.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), element.GetAttribute("Dock"));
                container.Size = new Size(int.Parse(element.GetAttribute("Width")), int.Parse(element.GetAttribute("Height")));
                if (container.Splitter != null)
                    container.Splitter.Dock = container.Dock;
            }
            foreach (ToolWindow window in _toolWindows)
                SetState(window, ToolWindowState.DockableInsideHost);
            Dictionary<ToolWindowContainer, AutoHideTabGroup> groups = new Dictionary<ToolWindowContainer, AutoHideTabGroup>();
            foreach (XmlElement element in layout.DocumentElement.SelectNodes("ToolWindow"))
            {
                ToolWindow window = ToolWindows[element.GetAttribute("Key")];
                if (window == null)
                    continue;
                string[] bounds = element.GetAttribute("Bounds").Split(',');
                window.FloatingBounds = new Rectangle(int.Parse(bounds[0]), int.Parse(bounds[1]), int.Parse(bounds[2]), int.Parse(bounds[3]));
                if (window.FloatingForm != null && !window.FloatingBounds.IsEmpty)
                    window.FloatingForm.Bounds = window.FloatingBounds;
                ToolWindowState state = (ToolWindowState)Enum.Parse(typeof(ToolWindowState), element.GetAttribute("State"));
                if (state == ToolWindowState.AutoHide && window.Home != null)
                {
                    AutoHideTabGroup group;
                    if (!groups.TryGetValue(window.Home, out group))
                        groups[window.Home] = group = NewGroup(window.Home);
                    MoveTo(window, state, group);
                }
                else if (state == ToolWindowState.Floating)
                {
                    SetState(window, state);
                }
                if (bool.Parse(element.GetAttribute("Open")))
                    ActivateWindow(window, false);
                else
                    CloseWindow(window);
                if (bool.Parse(element.GetAttribute("Selected")) && window.Parent == window.Home)
                {
                    window.Home.Selected = window;
                    window.Home.RefreshView();
                }
            }
            if (LoadCustomToolWindowLayoutData != null)
                LoadCustomToolWindowLayoutData(this, new DockLoadCustomToolWindowLayoutDataEventArgs());
            if (ToolWindowLayoutLoaded != null)
                ToolWindowLayoutLoaded(this, EventArgs.Empty);
        }

        #endregion

        #region Registration

        /// <summary>Registers a window: tool windows start open; raises WindowInitializing and WindowCreated.</summary>
        internal void Register(TabbedMdiWindow window)
        {
            ToolWindow tool = window as ToolWindow;
            if (tool != null && !_toolWindows.Contains(tool))
            {
                _toolWindows.Add(tool);
                tool.IsOpen = true;
                if (tool.Home != null)
                    tool.Home.RefreshView();
            }
            Raise(WindowInitializing, window);
            Raise(WindowCreated, window);
            window.Disposed += delegate { Raise(WindowDisposed, window); };
        }

        internal void AddContainer(ToolWindowContainer container)
        {
            if (!_containers.Contains(container))
                _containers.Add(container);
        }

        #endregion

        #region Activation and closing

        /// <summary>Opens (if closed), shows and selects a window; raises WindowActivating, WindowActivated, SelectedDocumentChanged.</summary>
        internal void ActivateWindow(TabbedMdiWindow window, bool focus)
        {
            Raise(WindowActivating, window);
            bool selectionChanged = false;
            DocumentWindow document = window as DocumentWindow;
            if (document != null)
            {
                if (_documentArea == null)
                    throw new InvalidOperationException("DockManager.HostContainerControl must be set before documents are shown.");
                if (!document.IsOpen)
                {
                    document.IsOpen = true;
                    _documents.Add(document);
                    document.Dock = DockStyle.Fill;
                    _documentArea.Controls.Add(document);
                    _documentArea.Controls.SetChildIndex(document, 0);
                }
                selectionChanged = _selectedDocument != document;
                // A document that is hidden while it has the focus hands it to the new one.
                focus |= _selectedDocument != null && _selectedDocument != document && _selectedDocument.ContainsFocus;
                _selectedDocument = document;
                document.Visible = true;
                foreach (DocumentWindow other in _documents)
                {
                    if (other != document)
                        other.Visible = false;
                }
                RefreshDocumentTabs();
                if (focus)
                    _focusedToolWindow = null;
            }
            else
            {
                ShowToolWindow((ToolWindow)window, focus);
            }
            if (focus && !window.ContainsFocus && window.CanFocus && !window.SelectNextControl(null, true, true, true, false))
                window.Focus();
            Raise(WindowActivated, window);
            if (selectionChanged)
                Raise(SelectedDocumentChanged, document);
        }

        /// <summary>Closes a window unless the window's Closing or WindowClosing is cancelled.</summary>
        internal void CloseWindow(TabbedMdiWindow window)
        {
            if (!window.IsOpen)
                return;
            TabbedMdiWindowClosingEventArgs closing = new TabbedMdiWindowClosingEventArgs(window);
            window.RaiseClosing(closing);
            if (closing.Cancel)
                return;
            if (WindowClosing != null)
                WindowClosing(this, closing);
            if (closing.Cancel)
                return;
            window.IsOpen = false;
            DocumentWindow document = window as DocumentWindow;
            int index = _documents.IndexOf(document);
            bool wasSelected = document != null && document == _selectedDocument;
            if (document != null)
            {
                _documents.Remove(document);
                _documentArea.Controls.Remove(document);
                if (wasSelected)
                    _selectedDocument = null;
                RefreshDocumentTabs();
            }
            else
            {
                HideToolWindow((ToolWindow)window);
            }
            TabbedMdiWindowEventArgs e = new TabbedMdiWindowEventArgs(window);
            if (WindowClosed != null)
                WindowClosed(this, e);
            window.RaiseClosed(e);
            if (document == null)
                return;
            if (wasSelected && _documents.Count > 0)
                ActivateWindow(_documents[Math.Min(index, _documents.Count - 1)], true);
            else if (wasSelected)
                Raise(SelectedDocumentChanged, null);
            document.Dispose();
        }

        private void ShowToolWindow(ToolWindow window, bool focus)
        {
            window.IsOpen = true;
            switch (window.CurrentState)
            {
                case ToolWindowState.Floating:
                    ShowFloating(window);
                    if (focus)
                        window.FloatingForm.Activate();
                    break;
                case ToolWindowState.AutoHide:
                    RefreshAutoHide(window.Group.Container);
                    ShowSlide(window);
                    break;
                default:
                    if (window.Home != null)
                    {
                        window.Home.Selected = window;
                        window.Home.RefreshView();
                    }
                    break;
            }
            if (focus)
                _focusedToolWindow = window;
        }

        private void HideToolWindow(ToolWindow window)
        {
            if (window.FloatingForm != null)
                window.FloatingForm.Hide();
            if (window == _slideWindow)
                HideSlide();
            if (window.Group != null)
                RefreshAutoHide(window.Group.Container);
            if (window.Home != null)
                window.Home.RefreshView();
            if (window == _focusedToolWindow)
                _focusedToolWindow = null;
        }

        #endregion

        #region Tool window states

        /// <summary>Moves a tool window to the place of the given state.</summary>
        internal void SetState(ToolWindow window, ToolWindowState state)
        {
            if (window.CurrentState == state)
                return;
            MoveTo(window, state, state == ToolWindowState.AutoHide && window.Home != null ? NewGroup(window.Home) : null);
        }

        /// <summary>Auto-hides the open windows of a container as one group.</summary>
        internal void AutoHide(ToolWindowContainer container)
        {
            List<ToolWindow> windows = container.DockedWindows();
            if (windows.Count == 0)
                return;
            AutoHideTabGroup group = NewGroup(container);
            foreach (ToolWindow window in windows)
                MoveTo(window, ToolWindowState.AutoHide, group);
        }

        /// <summary>The title bar pin: docked windows auto-hide, others dock again.</summary>
        internal void TogglePin(ToolWindow window)
        {
            if (window.CurrentState == ToolWindowState.AutoHide)
                window.Group.ChangeAllToolWindowsToDockable();
            else if (window.CurrentState == ToolWindowState.Floating)
                SetState(window, ToolWindowState.DockableInsideHost);
            else if (window.Home != null)
                AutoHide(window.Home);
        }

        private void MoveTo(ToolWindow window, ToolWindowState state, AutoHideTabGroup group)
        {
            // Take the window out of its current place.
            if (window.FloatingForm != null)
                window.FloatingForm.Hide();
            if (window.Group != null)
            {
                AutoHideTabGroup oldGroup = window.Group;
                oldGroup.Windows.Remove(window);
                window.Group = null;
                if (oldGroup.Windows.Count == 0)
                    oldGroup.Container.AutoHideTabStripPanel.TabGroups.List.Remove(oldGroup);
                if (window == _slideWindow)
                    HideSlide();
                RefreshAutoHide(oldGroup.Container);
            }
            if (window.Parent != null)
                window.Parent.Controls.Remove(window);
            if (window.Home != null)
                window.Home.RefreshView();

            // Put it in the place of the new state.
            window.CurrentState = state;
            if (state == ToolWindowState.Floating)
            {
                ShowFloating(window);
            }
            else if (state == ToolWindowState.AutoHide && group != null)
            {
                group.Windows.Add(window);
                window.Group = group;
                window.Visible = false;
                window.Dock = DockStyle.Fill;
                _slidePanel.Controls.Add(window);
                _slidePanel.Controls.SetChildIndex(window, 0);
                RefreshAutoHide(group.Container);
            }
            else if (window.Home != null)
            {
                window.CurrentState = ToolWindowState.DockableInsideHost;
                window.Home.Selected = window;
                window.Home.Controls.Add(window);
            }
        }

        private void ShowFloating(ToolWindow window)
        {
            Form form = window.FloatingForm;
            if (form == null)
            {
                form = new Form();
                form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.Manual;
                Form owner = _hostContainerControl != null ? _hostContainerControl.FindForm() : null;
                Point location = owner != null ? owner.Location + new Size(80, 80) : new Point(80, 80);
                form.Bounds = window.FloatingBounds.IsEmpty
                    ? new Rectangle(location, new Size(Math.Max(window.Width, 200), Math.Max(window.Height, 150)))
                    : window.FloatingBounds;
                form.Owner = owner;
                form.Tag = CreateCaption(delegate { return window; });
                form.Controls.Add((ToolStrip)form.Tag);
                form.FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    if (e.CloseReason != CloseReason.UserClosing)
                        return;
                    e.Cancel = true;
                    window.Close();
                };
                form.Activated += delegate
                {
                    _focusedToolWindow = window;
                    Raise(WindowFocused, window);
                };
                window.FloatingForm = form;
            }
            form.Text = Caption(window);
            UpdateCaption((ToolStrip)form.Tag, window);
            window.Dock = DockStyle.Fill;
            window.Visible = true;
            if (window.Parent != form)
            {
                form.Controls.Add(window);
                form.Controls.SetChildIndex(window, 0);
            }
            if (window.IsOpen)
                form.Show();
        }

        #endregion

        #region Auto-hide

        private AutoHideTabGroup NewGroup(ToolWindowContainer container)
        {
            if (container.AutoHideContainer == null)
            {
                ToolStrip strip = new ToolStrip();
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Dock = container.Dock;
                strip.Visible = false;
                strip.ShowItemToolTips = true;
                if (container.Dock == DockStyle.Left || container.Dock == DockStyle.Right)
                {
                    strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    strip.TextDirection = ToolStripTextDirection.Vertical90;
                }
                _hostContainerControl.Controls.Add(strip);
                _hostContainerControl.Controls.SetChildIndex(strip, _hostContainerControl.Controls.GetChildIndex(container) + 1);
                container.AutoHideContainer = new AutoHideContainer(strip);
            }
            AutoHideTabGroup group = new AutoHideTabGroup(container.AutoHideContainer);
            container.AutoHideContainer.AutoHideTabStripPanel.TabGroups.List.Add(group);
            return group;
        }

        private void RefreshAutoHide(AutoHideContainer autoHide)
        {
            ToolStrip strip = autoHide.Strip;
            strip.Items.Clear();
            foreach (AutoHideTabGroup group in autoHide.AutoHideTabStripPanel.TabGroups.List)
            {
                bool first = true;
                foreach (ToolWindow window in group.Windows)
                {
                    if (!window.IsOpen)
                        continue;
                    if (first && strip.Items.Count > 0)
                        strip.Items.Add(new ToolStripSeparator());
                    first = false;
                    strip.Items.Add(CreateTab(window, window == _slideWindow));
                }
            }
            strip.Visible = strip.Items.Count > 0;
        }

        /// <summary>Slides an auto-hidden window out next to its tab strip.</summary>
        private void ShowSlide(ToolWindow window)
        {
            if (_slideWindow == window)
                return;
            HideSlide();
            Raise(AutoHideToolWindowDisplaying, window);
            _slideWindow = window;
            UpdateCaption(_slideCaption, window);
            Rectangle strip = window.Group.Container.Strip.Bounds;
            int width = Math.Max(window.DockedSize.Width, 150);
            int height = Math.Max(window.DockedSize.Height, 120);
            switch (window.Group.Container.Strip.Dock)
            {
                case DockStyle.Left:
                    _slidePanel.Bounds = new Rectangle(strip.Right, strip.Top, width, strip.Height);
                    break;
                case DockStyle.Right:
                    _slidePanel.Bounds = new Rectangle(strip.Left - width, strip.Top, width, strip.Height);
                    break;
                case DockStyle.Top:
                    _slidePanel.Bounds = new Rectangle(strip.Left, strip.Bottom, strip.Width, height);
                    break;
                default:
                    _slidePanel.Bounds = new Rectangle(strip.Left, strip.Top - height, strip.Width, height);
                    break;
            }
            _slidePanel.Visible = true;
            _slidePanel.BringToFront();
            foreach (Control control in _slidePanel.Controls)
            {
                if (control is ToolWindow)
                    control.Visible = control == window;
            }
            RefreshAutoHide(window.Group.Container);
        }

        private void HideSlide()
        {
            ToolWindow window = _slideWindow;
            if (window == null)
                return;
            _slideWindow = null;
            _slidePanel.Visible = false;
            Raise(AutoHideToolWindowHiding, window);
            if (window.Group != null)
                RefreshAutoHide(window.Group.Container);
        }

        #endregion

        #region Tabs, title bars and menus

        private void CreateAreas(Control host)
        {
            _documentTabs = new ToolStrip();
            _documentTabs.Dock = DockStyle.Top;
            _documentTabs.GripStyle = ToolStripGripStyle.Hidden;
            _documentTabs.ShowItemToolTips = true;
            _documentTabs.Visible = false;
            _documentClose = new ToolStripButton("\u00D7");
            _documentClose.Alignment = ToolStripItemAlignment.Right;
            _documentClose.ToolTipText = "Close";
            _documentClose.Click += delegate
            {
                if (_selectedDocument != null)
                    _selectedDocument.Close(TabbedMdiWindowCloseReason.User);
            };
            _documentTabs.Items.Add(_documentClose);
            Application.Idle += RefreshModifiedMarks;
            host.Disposed += delegate { Application.Idle -= RefreshModifiedMarks; };
            _documentArea = new Panel();
            _documentArea.Dock = DockStyle.Fill;
            _documentArea.BackColor = SystemColors.AppWorkspace;
            _documentArea.Controls.Add(_documentTabs);
            host.Controls.Add(_documentArea);
            host.Controls.SetChildIndex(_documentArea, 0);

            _slidePanel = new Panel();
            _slidePanel.Visible = false;
            _slidePanel.BorderStyle = BorderStyle.FixedSingle;
            _slideCaption = CreateCaption(delegate { return _slideWindow; });
            _slidePanel.Controls.Add(_slideCaption);
            host.Controls.Add(_slidePanel);
        }

        private void RefreshDocumentTabs()
        {
            for (int i = _documentTabs.Items.Count - 1; i >= 0; i--)
            {
                if (_documentTabs.Items[i] != _documentClose)
                    _documentTabs.Items.RemoveAt(i);
            }
            foreach (DocumentWindow document in _documents)
                _documentTabs.Items.Add(CreateTab(document, document == _selectedDocument));
            _documentTabs.Visible = _documents.Count > 0;
            _modifiedMarks = ModifiedMarks();
        }

        /// <summary>
        /// Shows the documents' Modified flags on their tabs once the host is idle, when one changed: a
        /// window may keep its own Modified state without telling the manager.
        /// </summary>
        private void RefreshModifiedMarks(object sender, EventArgs e)
        {
            if (ModifiedMarks() != _modifiedMarks)
                RefreshDocumentTabs();
        }

        private string ModifiedMarks()
        {
            return string.Concat(_documents.ConvertAll(delegate(DocumentWindow document) { return document.Modified ? "*" : "-"; }));
        }

        /// <summary>Shows a changed caption or Modified flag on the window's tab and title bar.</summary>
        internal void RefreshWindow(TabbedMdiWindow window)
        {
            ToolWindow tool = window as ToolWindow;
            if (tool == null)
            {
                if (_documentTabs != null && window.IsOpen)
                    RefreshDocumentTabs();
                return;
            }
            if (tool.Home != null)
                tool.Home.RefreshView();
            if (tool.FloatingForm != null)
            {
                tool.FloatingForm.Text = Caption(tool);
                UpdateCaption((ToolStrip)tool.FloatingForm.Tag, tool);
            }
            if (tool.Group != null)
                RefreshAutoHide(tool.Group.Container);
            if (tool == _slideWindow)
                UpdateCaption(_slideCaption, tool);
        }

        internal void OnWindowEnter(TabbedMdiWindow window)
        {
            _focusedToolWindow = window as ToolWindow;
            Raise(WindowFocused, window);
        }

        internal void OnWindowLeave(TabbedMdiWindow window)
        {
            if (window == _slideWindow)
                HideSlide();
        }

        private void OnTabClick(TabbedMdiWindow window)
        {
            if (window == _slideWindow)
                HideSlide();
            else
                ActivateWindow(window, true);
        }

        /// <summary>Selects the window, raises WindowContextMenu and, unless cancelled, shows the built-in menu.</summary>
        internal void ShowWindowContextMenu(TabbedMdiWindow window, Rectangle bounds)
        {
            ActivateWindow(window, true);
            TabbedMdiWindowContextMenuEventArgs e = new TabbedMdiWindowContextMenuEventArgs(window, bounds);
            if (WindowContextMenu != null)
                WindowContextMenu(this, e);
            if (e.Cancel)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolWindow tool = window as ToolWindow;
            if (tool == null)
            {
                menu.Items.Add("Close", null, delegate { window.Close(TabbedMdiWindowCloseReason.User); });
            }
            else
            {
                AddStateItem(menu, tool, "Floating", ToolWindowState.Floating, TabbedMdiWindowContextMenuItemType.MakeFloating);
                AddStateItem(menu, tool, "Dockable", ToolWindowState.DockableInsideHost, TabbedMdiWindowContextMenuItemType.MakeDockable);
                AddStateItem(menu, tool, "Auto Hide", ToolWindowState.AutoHide, TabbedMdiWindowContextMenuItemType.MakeAutoHide);
                menu.Items.Add("Hide", null, delegate { tool.Close(); });
            }
            menu.Show(bounds.Left, bounds.Bottom);
        }

        private static void AddStateItem(ContextMenuStrip menu, ToolWindow tool, string text, ToolWindowState state, TabbedMdiWindowContextMenuItemType item)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(text, null, delegate { tool.State = state; });
            menuItem.Enabled = tool.IsMenuItemEnabled(item);
            menuItem.Checked = tool.IsMenuItemChecked(item);
            menu.Items.Add(menuItem);
        }

        /// <summary>Creates the tab of a window: click activates, right-click opens the context menu.</summary>
        internal static ToolStripButton CreateTab(TabbedMdiWindow window, bool selected)
        {
            DocumentWindow document = window as DocumentWindow;
            string text = Caption(window).Replace("&", "&&");
            ToolStripButton tab = new ToolStripButton(document != null && document.Modified ? text + "*" : text);
            tab.Checked = selected;
            tab.AutoToolTip = false;
            DockManager manager = window.DockManager;
            Image image = window.Image;
            if (image == null && manager != null && manager.ImageList != null && window.ImageIndex >= 0 && window.ImageIndex < manager.ImageList.Images.Count)
                image = manager.ImageList.Images[window.ImageIndex];
            if (document == null || (manager != null && manager.TabbedMdiTabImagesVisible))
                tab.Image = image;
            tab.Click += delegate
            {
                if (window.DockManager != null)
                    window.DockManager.OnTabClick(window);
            };
            tab.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right && window.DockManager != null && tab.Owner != null)
                    window.DockManager.ShowWindowContextMenu(window, tab.Owner.RectangleToScreen(tab.Bounds));
            };
            tab.MouseEnter += delegate
            {
                if (window.DockManager == null)
                    return;
                window.DockManager.Raise(window.DockManager.WindowTabToolTipDisplaying, window);
                tab.ToolTipText = window.ToolTipText;
            };
            return tab;
        }

        /// <summary>Creates a tool window title bar: caption, hide button and auto-hide/dock pin.</summary>
        internal static ToolStrip CreateCaption(Func<ToolWindow> current)
        {
            ToolStrip caption = new ToolStrip();
            caption.Dock = DockStyle.Top;
            caption.GripStyle = ToolStripGripStyle.Hidden;
            caption.CanOverflow = false;
            ToolStripButton close = new ToolStripButton("\u00D7");
            close.Alignment = ToolStripItemAlignment.Right;
            close.ToolTipText = "Hide";
            close.Click += delegate
            {
                ToolWindow window = current();
                if (window != null)
                    window.Close();
            };
            ToolStripButton pin = new ToolStripButton("-");
            pin.Alignment = ToolStripItemAlignment.Right;
            pin.Click += delegate
            {
                ToolWindow window = current();
                if (window != null && window.DockManager != null)
                    window.DockManager.TogglePin(window);
            };
            caption.Items.AddRange(new ToolStripItem[] { new ToolStripLabel(), close, pin });
            caption.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                ToolWindow window = current();
                if (window == null || window.DockManager == null)
                    return;
                if (e.Button == MouseButtons.Right)
                    window.DockManager.ShowWindowContextMenu(window, caption.RectangleToScreen(caption.ClientRectangle));
                else if (caption.GetItemAt(e.Location) is ToolStripLabel || caption.GetItemAt(e.Location) == null)
                    window.Activate(true);
            };
            return caption;
        }

        /// <summary>Text shown for a window: its Text, or its Key while it has no text.</summary>
        private static string Caption(TabbedMdiWindow window)
        {
            return string.IsNullOrEmpty(window.Text) ? window.Key ?? string.Empty : window.Text;
        }

        /// <summary>Shows a window's caption and the matching pin on a title bar.</summary>
        internal static void UpdateCaption(ToolStrip caption, ToolWindow window)
        {
            caption.Items[0].Text = window != null ? Caption(window).Replace("&", "&&") : string.Empty;
            bool docked = window == null || window.CurrentState == ToolWindowState.DockableInsideHost;
            caption.Items[2].Text = docked ? "-" : "+";
            caption.Items[2].ToolTipText = docked ? "Auto Hide" : "Dock";
        }

        #endregion

        #region Layout data

        private XmlDocument BuildLayout()
        {
            XmlDocument layout = new XmlDocument();
            XmlElement root = layout.CreateElement("ToolWindowLayout");
            layout.AppendChild(root);
            for (int i = 0; i < _containers.Count; i++)
            {
                XmlElement element = layout.CreateElement("Container");
                element.SetAttribute("Index", i.ToString());
                element.SetAttribute("Dock", _containers[i].Dock.ToString());
                element.SetAttribute("Width", _containers[i].Width.ToString());
                element.SetAttribute("Height", _containers[i].Height.ToString());
                root.AppendChild(element);
            }
            foreach (ToolWindow window in _toolWindows)
            {
                Rectangle bounds = window.FloatingForm != null ? window.FloatingForm.Bounds : window.FloatingBounds;
                XmlElement element = layout.CreateElement("ToolWindow");
                element.SetAttribute("Key", window.Key);
                element.SetAttribute("State", window.CurrentState.ToString());
                element.SetAttribute("Open", window.IsOpen.ToString());
                element.SetAttribute("Selected", (window.Home != null && window.Home.Selected == window).ToString());
                element.SetAttribute("Bounds", bounds.X + "," + bounds.Y + "," + bounds.Width + "," + bounds.Height);
                root.AppendChild(element);
            }
            return layout;
        }

        #endregion
    }
}
