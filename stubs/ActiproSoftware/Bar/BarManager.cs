// Stand-in for Actipro UIStudio Bar: BarManager, built on WinForms MenuStrip/ToolStrip/ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Owns the commands, toolbars, menu bar and popup menus of one host control. It builds the WinForms
    /// strips from the links, raises the command's Click and then <see cref="CommandClick"/> (same event data)
    /// for clicks and keyboard shortcuts, and <see cref="CommandPopup"/> before a sub-menu or expander is built.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        #region Fields

        private readonly BarCommandCollection _commands;
        private readonly DockableToolBarCollection _dockableToolBars;
        private readonly PopupMenuCollection _popupMenus;
        private readonly List<BarDockArea> _areas = new List<BarDockArea>();
        private Control _hostContainerControl;
        private BarCustomizeMode _customizeMode;
        private bool _initializing;
        private ContextMenuStrip _toolBarMenu;

        #endregion

        #region Constructor

        /// <summary>Creates a manager owned by a designer container.</summary>
        public BarManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
            _commands = new BarCommandCollection(this);
            _dockableToolBars = new DockableToolBarCollection(this);
            _popupMenus = new PopupMenuCollection(this);
            CustomizeEnabled = true;
        }

        #endregion

        #region Properties

        /// <summary>Gets the commands, by full name "Category.Name".</summary>
        public BarCommandCollection Commands
        {
            get { return _commands; }
        }

        /// <summary>Gets the toolbars and the menu bar.</summary>
        public DockableToolBarCollection DockableToolBars
        {
            get { return _dockableToolBars; }
        }

        /// <summary>Gets the popup menus.</summary>
        public PopupMenuCollection PopupMenus
        {
            get { return _popupMenus; }
        }

        /// <summary>Gets or sets the control holding the bar dock areas; shortcuts work while focus is inside it.</summary>
        public Control HostContainerControl
        {
            get { return _hostContainerControl; }
            set
            {
                _hostContainerControl = value;
                if (value != null)
                    BarShortcutFilter.Register(this);
            }
        }

        /// <summary>Gets or sets the images of the commands (by their image index).</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Gets or sets the menu animation (menus are never animated here).</summary>
        public BarPopupAnimation PopupAnimation { get; set; }

        /// <summary>Gets or sets the customization mode; setting it offers the toolbar list at the mouse.</summary>
        public BarCustomizeMode CustomizeMode
        {
            get { return _customizeMode; }
            set
            {
                _customizeMode = value;
                ShowToolBarMenu(Cursor.Position);
            }
        }

        /// <summary>Gets or sets whether toolbars can be shown and hidden from the dock area's context menu.</summary>
        public bool CustomizeEnabled { get; set; }

        /// <summary>Gets or sets whether toolbars can be closed (not interpreted).</summary>
        public bool DockableToolBarsCanClose { get; set; }

        /// <summary>Gets or sets whether toolbars can dock at the bottom (not interpreted).</summary>
        public bool DockableToolBarsCanDockHostBottom { get; set; }

        /// <summary>Gets or sets whether toolbars can dock at the left (not interpreted).</summary>
        public bool DockableToolBarsCanDockHostLeft { get; set; }

        /// <summary>Gets or sets whether toolbars can dock at the right (not interpreted).</summary>
        public bool DockableToolBarsCanDockHostRight { get; set; }

        /// <summary>Gets or sets whether toolbars can be dragged (not interpreted).</summary>
        public bool DockableToolBarsCanDrag { get; set; }

        /// <summary>Gets or sets whether toolbars can float (not interpreted).</summary>
        public bool DockableToolBarsCanFloat { get; set; }

        /// <summary>Gets or sets whether toolbars have options buttons (not interpreted).</summary>
        public bool DockableToolBarsHaveOptionsButtons { get; set; }

        #endregion

        #region Events

        /// <summary>Raised after a link or shortcut ran a command (not for sub-menu and expander commands).</summary>
        public event BarCommandLinkEventHandler CommandClick;

        /// <summary>Raised before the links of a sub-menu or expander are turned into menu items.</summary>
        public event BarCommandLinkEventHandler CommandPopup;

        #endregion

        #region ISupportInitialize

        /// <summary>Defers building the bars until <see cref="EndInit"/>.</summary>
        public void BeginInit()
        {
            _initializing = true;
        }

        /// <summary>Builds and shows the bars.</summary>
        public void EndInit()
        {
            _initializing = false;
            RebuildBars();
        }

        #endregion

        #region Layout files

        /// <summary>Writes which toolbars are shown and their row/column to an XML file.</summary>
        public void SaveBarLayoutToFile(string path, bool flag)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("BarLayout");
            document.AppendChild(root);
            foreach (DockableToolBar bar in _dockableToolBars.List)
            {
                XmlElement element = document.CreateElement("ToolBar");
                element.SetAttribute("Name", bar.Name);
                element.SetAttribute("Active", bar.Active.ToString());
                element.SetAttribute("Row", bar.DockedRow.ToString());
                element.SetAttribute("Column", bar.DockedColumn.ToString());
                root.AppendChild(element);
            }
            document.Save(path);
        }

        /// <summary>Restores a layout written by <see cref="SaveBarLayoutToFile"/>.</summary>
        public void LoadBarLayoutFromFile(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlElement element in document.DocumentElement.SelectNodes("ToolBar"))
            {
                DockableToolBar bar = _dockableToolBars.List.Find(delegate(DockableToolBar b) { return b.Name == element.GetAttribute("Name"); });
                if (bar == null)
                    continue;
                bar.DockedRow = int.Parse(element.GetAttribute("Row"));
                bar.DockedColumn = int.Parse(element.GetAttribute("Column"));
                bar.Active = bool.Parse(element.GetAttribute("Active"));
            }
            PlaceBars();
        }

        #endregion

        #region Building

        /// <summary>Turns links into items; expander links are replaced in place by their command's links.</summary>
        internal void BuildItems(ToolStripItemCollection items, BarCommandLinkCollection links, bool inMenu)
        {
            foreach (BarCommandLink link in links.ToArray())
            {
                if (link.CommandCore.Removed)
                    continue;
                BarExpanderButtonCommand expander = link.CommandCore as BarExpanderButtonCommand;
                if (expander != null && inMenu)
                {
                    OnCommandPopup(new BarCommandLinkEventArgs(expander, link));
                    if (expander.CommandLinks.Count > 0)
                    {
                        AddSeparator(items, link.BeginAGroup);
                        BuildItems(items, expander.CommandLinks, true);
                    }
                    continue;
                }
                AddSeparator(items, link.BeginAGroup);
                items.Add(link.CreateItem(this, inMenu));
            }
        }

        /// <summary>Clears items (detaching their links) and builds them again from links.</summary>
        internal void Rebuild(ToolStripItemCollection items, BarCommandLinkCollection links)
        {
            Unbind(items);
            BuildItems(items, links, true);
            if (items.Count == 0)
                items.Add(CreateEmptyItem());
        }

        /// <summary>Gives an item its link, image and tool tip and shows the command state.</summary>
        internal void Decorate(ToolStripItem item, BarCommandLink link, bool inMenu)
        {
            BarCommand command = link.CommandCore;
            item.Tag = link;
            link.Item = item;
            Image image = command.Image;
            if (image == null && ImageList != null && command.ImageIndex >= 0 && command.ImageIndex < ImageList.Images.Count)
                image = ImageList.Images[command.ImageIndex];
            item.Image = image;
            if (!inMenu)
            {
                item.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                item.ToolTipText = command.ToolTipText ?? command.Text.Replace("&", "");
            }
            else if (command.ToolTipEnabled)
            {
                item.ToolTipText = command.ToolTipText;
            }
            link.RefreshItem();
        }

        /// <summary>Disabled placeholder shown in an empty sub-menu.</summary>
        internal static ToolStripItem CreateEmptyItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem("(Empty)");
            item.Enabled = false;
            return item;
        }

        private static void AddSeparator(ToolStripItemCollection items, bool beginAGroup)
        {
            if (beginAGroup && items.Count > 0 && !(items[items.Count - 1] is ToolStripSeparator))
                items.Add(new ToolStripSeparator());
        }

        private static void Unbind(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                BarCommandLink link = item.Tag as BarCommandLink;
                if (link != null && link.Item == item)
                    link.Item = null;
                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null)
                    Unbind(dropDownItem.DropDownItems);
            }
            items.Clear();
        }

        #endregion

        #region Toolbars

        internal void AddArea(BarDockArea area)
        {
            if (!_areas.Contains(area))
                _areas.Add(area);
            PlaceBars();
        }

        /// <summary>Builds every toolbar again (after commands were removed).</summary>
        internal void RebuildBars()
        {
            foreach (DockableToolBar bar in _dockableToolBars.List)
                BuildBar(bar);
        }

        /// <summary>Builds the strip of a toolbar from its current links.</summary>
        internal void BuildBar(DockableToolBar bar)
        {
            if (_initializing)
                return;
            if (bar.Strip == null)
            {
                bar.Strip = bar.CreateStrip();
                bar.Strip.Tag = bar;
                bar.Strip.Text = bar.Name;
                bar.Strip.AutoSize = false;
                bar.Strip.Dock = DockStyle.None;
                bar.Strip.GripStyle = ToolStripGripStyle.Hidden;
                bar.Strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
                bar.Strip.ShowItemToolTips = true;
                bar.Strip.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (e.Button == MouseButtons.Right)
                        ShowToolBarMenu(bar.Strip.PointToScreen(e.Location));
                };
            }
            Unbind(bar.Strip.Items);
            BuildItems(bar.Strip.Items, bar.CommandLinks, bar.IsMenu);
            PlaceBars();
        }

        /// <summary>Puts the toolbars in the top dock area (docking an undocked area there, or creating one on the host).</summary>
        internal void PlaceBars()
        {
            if (_initializing)
                return;
            BarDockArea target = _areas.Find(delegate(BarDockArea a) { return a.Dock == DockStyle.Top; });
            BarDockArea undocked = _areas.Find(delegate(BarDockArea a) { return a.Dock == DockStyle.None; });
            if (target == null && undocked != null)
            {
                // Setting Dock places the bars again (OnDockChanged).
                undocked.Dock = DockStyle.Top;
                return;
            }
            if (target == null)
            {
                if (_hostContainerControl == null)
                    return;
                target = new BarDockArea();
                target.Dock = DockStyle.Top;
                _hostContainerControl.Controls.Add(target);
                target.BarManager = this;
                return;
            }
            foreach (DockableToolBar bar in _dockableToolBars.List)
            {
                if (bar.Strip == null)
                    continue;
                bar.Strip.Visible = bar.Active;
                if (bar.Strip.Parent != target)
                    target.Controls.Add(bar.Strip);
            }
            target.PerformLayout();
        }

        /// <summary>Offers the toolbars (not the menu bar) to show or hide.</summary>
        internal void ShowToolBarMenu(Point screenLocation)
        {
            if (!CustomizeEnabled)
                return;
            // One menu, filled again each time (as a popup menu is).
            if (_toolBarMenu == null)
                _toolBarMenu = new ContextMenuStrip();
            ContextMenuStrip menu = _toolBarMenu;
            menu.Items.Clear();
            foreach (DockableToolBar bar in _dockableToolBars.List)
            {
                if (bar.IsMenu)
                    continue;
                DockableToolBar target = bar;
                ToolStripMenuItem item = new ToolStripMenuItem(bar.Name);
                item.Checked = bar.Active;
                item.Click += delegate { target.Active = !target.Active; };
                menu.Items.Add(item);
            }
            if (menu.Items.Count > 0)
                menu.Show(screenLocation);
        }

        #endregion

        #region Running commands

        /// <summary>Runs the command of a clicked link.</summary>
        internal void OnLinkClick(BarCommandLink link)
        {
            Run(link.CommandCore, link);
        }

        /// <summary>Raises CommandPopup for a sub-menu and builds it from its links.</summary>
        internal void OnPopup(BarCommandLink link, ToolStripItemCollection items, BarCommandLinkCollection links)
        {
            Unbind(items);
            OnCommandPopup(new BarCommandLinkEventArgs(link.CommandCore, link));
            BuildItems(items, links, true);
            if (items.Count == 0)
                items.Add(CreateEmptyItem());
        }

        /// <summary>Returns the registered command with a shortcut for the keys, or null.</summary>
        internal BarCommand FindShortcut(Keys keys)
        {
            foreach (BarCommand command in _commands)
            {
                if (command.KeyboardShortcuts.KeyList.Contains(keys))
                    return command;
            }
            return null;
        }

        /// <summary>
        /// Runs a command from its shortcut; false when it is disabled. The shortcut runs in a message
        /// filter, outside the message loop's error handling, so its failure is passed on as a click's is.
        /// </summary>
        internal bool RunShortcut(BarCommand command)
        {
            if (!command.Enabled)
                return false;
            try
            {
                Run(command, null);
            }
            catch (Exception ex)
            {
                Application.OnThreadException(ex);
            }
            return true;
        }

        private void Run(BarCommand command, BarCommandLink link)
        {
            if (!command.Enabled)
                return;
            BarButtonCommand button = command as BarButtonCommand;
            if (button != null && button.Checkable)
                button.Checked = !button.Checked;
            BarCommandLinkEventArgs e = new BarCommandLinkEventArgs(command, link);
            command.OnClick(e);
            if (CommandClick != null)
                CommandClick(this, e);
        }

        private void OnCommandPopup(BarCommandLinkEventArgs e)
        {
            if (CommandPopup != null)
                CommandPopup(this, e);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            BarShortcutFilter.Unregister(this);
            base.Dispose(disposing);
        }

        #endregion
    }
}
