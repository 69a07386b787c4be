// Stand-in for LogicNP FolderView: FolderView, a file-system tree built on a WinForms TreeView.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LogicNP.FolderViewControl
{
    /// <summary>
    /// Shows the folders (and optionally files) under <see cref="RootFolder"/> in a tree with
    /// optional check boxes. Every node is announced through <see cref="NodeAdd"/> as it is added;
    /// a folder is read when it is first expanded.
    /// </summary>
    public class FolderView : Control
    {
        #region Fields

        private readonly TreeHost _tree;
        private string _rootFolder;
        private bool _loaded;
        private bool _showFiles;
        private bool _showHiddenObjects;
        private TreeNode _cursor;
        private HashSet<string> _restoreExpanded;
        private HashSet<string> _restoreChecked;
        private string _restoreSelected;

        #endregion

        #region Constructors

        public FolderView()
        {
            _tree = new TreeHost(this);
            _tree.Dock = DockStyle.Fill;
            _tree.HideSelection = false;
            _tree.BeforeExpand += (s, e) => this.Fill(e.Node);
            _tree.AfterCheck += this.Tree_AfterCheck;
            _tree.NodeMouseClick += this.Tree_NodeMouseClick;
            _tree.DoubleClick += (s, e) => this.OnDoubleClick(e);
            _tree.GotFocus += (s, e) => this.OnGotFocus(e);
            this.SetStyle(ControlStyles.Selectable, false);
            this.Controls.Add(_tree);
        }

        #endregion

        #region Events

        /// <summary>Raised for every node right after it is added; the handler may rename or Delete() it.</summary>
        public event NodeAddHandler NodeAdd;

        /// <summary>Raised when a node is clicked with the left mouse button.</summary>
        public event FolderViewEventHandler NodeClick;

        /// <summary>Raised before the context menu opens; unless cancelled, ContextMenuStrip is shown.</summary>
        public event PopupContextMenuEventHandler PopupContextMenu;

        /// <summary>Raised when the control's window has been created.</summary>
        public event InitializeEventHandler Initialize;

        #endregion

        #region Properties

        /// <summary>
        /// Folder shown as the tree's root. Null or a shell path ("::{...}", e.g. My Computer)
        /// shows the machine's drives.
        /// </summary>
        public string RootFolder
        {
            get { return _rootFolder; }
            set
            {
                if (_loaded && value == _rootFolder)
                {
                    return;
                }
                _rootFolder = value;
                this.Reload(false);
            }
        }

        /// <summary>The node selected in the tree, or null.</summary>
        public FOVTreeNode SelectedNode
        {
            get { return _tree.SelectedNode == null ? null : _tree.SelectedNode.Tag as FOVTreeNode; }
        }

        /// <summary>Shows check boxes before the nodes.</summary>
        public bool ShowCheckBoxes
        {
            get { return _tree.CheckBoxes; }
            set { _tree.CheckBoxes = value; }
        }

        /// <summary>When the user ticks a node, its loaded and later-loaded children follow.</summary>
        public bool AutoCheckChildren { get; set; }

        /// <summary>Lists files as well as folders.</summary>
        public bool ShowFiles
        {
            get { return _showFiles; }
            set
            {
                _showFiles = value;
                if (_loaded)
                {
                    this.Reload(true);
                }
            }
        }

        /// <summary>Lists items with the Hidden attribute.</summary>
        public bool ShowHiddenObjects
        {
            get { return _showHiddenObjects; }
            set
            {
                _showHiddenObjects = value;
                if (_loaded)
                {
                    this.Reload(true);
                }
            }
        }

        /// <summary>Kept for the designer; this tree offers no drag and drop.</summary>
        public bool AllowDragDrop { get; set; }

        /// <summary>Kept for the designer; selection is reported without delay.</summary>
        public int SelectionDelay { get; set; }

        /// <summary>Kept for the designer; the tree starts from <see cref="RootFolder"/>.</summary>
        public PIDL StartingPIDL { get; set; }

        #endregion

        #region Methods

        /// <summary>Starts a walk over all loaded nodes (depth first); null when the tree is empty.</summary>
        public FOVTreeNode GetFirstNode()
        {
            _cursor = _tree.Nodes.Count > 0 ? _tree.Nodes[0] : null;
            return _cursor == null ? null : (FOVTreeNode)_cursor.Tag;
        }

        /// <summary>Next node of the walk begun by <see cref="GetFirstNode"/>; null at the end.</summary>
        public FOVTreeNode GetNextNode()
        {
            if (_cursor == null)
            {
                return null;
            }
            TreeNode next = _cursor.Nodes.Count > 0 && _cursor.Nodes[0].Tag != null ? _cursor.Nodes[0] : null;
            for (TreeNode node = _cursor; next == null && node != null; node = node.Parent)
            {
                next = node.NextNode;
            }
            _cursor = next;
            return next == null ? null : (FOVTreeNode)next.Tag;
        }

        /// <summary>Re-reads the tree from disk, keeping expanded, checked and selected items.</summary>
        public void RefreshView()
        {
            this.Reload(true);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (this.Initialize != null)
            {
                this.Initialize(this, new InitializeEventArgs());
            }
            if (!_loaded)
            {
                this.Reload(false);
            }
        }

        private void Reload(bool keepState)
        {
            _restoreExpanded = new HashSet<string>();
            _restoreChecked = new HashSet<string>();
            _restoreSelected = null;
            if (keepState)
            {
                for (FOVTreeNode node = this.GetFirstNode(); node != null; node = this.GetNextNode())
                {
                    if (node.TreeNode.IsExpanded)
                    {
                        _restoreExpanded.Add(node.Path);
                    }
                    if (node.Checked)
                    {
                        _restoreChecked.Add(node.Path);
                    }
                }
                _restoreSelected = this.SelectedNode == null ? null : this.SelectedNode.Path;
            }

            _loaded = true;
            _tree.BeginUpdate();
            try
            {
                _tree.Nodes.Clear();
                if (Directory.Exists(_rootFolder))
                {
                    TreeNode root = this.AddNode(null, _rootFolder, true);
                    if (root != null && !keepState)
                    {
                        this.Fill(root);
                        root.Expand();
                    }
                }
                else if (string.IsNullOrEmpty(_rootFolder) || _rootFolder.StartsWith("::", StringComparison.Ordinal))
                {
                    foreach (string drive in Environment.GetLogicalDrives())
                    {
                        this.AddNode(null, drive, true);
                    }
                }
            }
            finally
            {
                _restoreExpanded = _restoreChecked = null;
                _restoreSelected = null;
                _tree.EndUpdate();
            }
        }

        /// <summary>Reads a folder node's children the first time (its only child is the placeholder).</summary>
        private void Fill(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
            {
                return;
            }
            node.Nodes.Clear();
            DirectoryInfo[] folders;
            FileInfo[] files;
            try
            {
                DirectoryInfo folder = new DirectoryInfo(((FOVTreeNode)node.Tag).Path);
                folders = folder.GetDirectories();
                files = _showFiles ? folder.GetFiles() : new FileInfo[0];
            }
            catch (IOException)
            {
                return;
            }
            catch (UnauthorizedAccessException)
            {
                return;
            }
            Comparison<FileSystemInfo> byName = (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase);
            Array.Sort(folders, byName);
            Array.Sort(files, byName);
            List<FileSystemInfo> items = new List<FileSystemInfo>(folders);
            items.AddRange(files);
            foreach (FileSystemInfo item in items)
            {
                if (_showHiddenObjects || (item.Attributes & FileAttributes.Hidden) == 0)
                {
                    this.AddNode(node, item.FullName, item is DirectoryInfo);
                }
            }
        }

        /// <summary>Adds a node, raises NodeAdd and restores saved state; null if the handler deleted it.</summary>
        private TreeNode AddNode(TreeNode parent, string path, bool isFolder)
        {
            TreeNode node = new FOVTreeNode(path, isFolder).TreeNode;
            node.Checked = (parent != null && parent.Checked && this.AutoCheckChildren)
                || (_restoreChecked != null && _restoreChecked.Contains(path));
            (parent == null ? _tree.Nodes : parent.Nodes).Add(node);
            if (this.NodeAdd != null)
            {
                this.NodeAdd(this, new FolderViewEventArgs((FOVTreeNode)node.Tag));
            }
            if (node.TreeView == null)
            {
                return null;
            }
            if (_restoreExpanded != null && _restoreExpanded.Contains(path))
            {
                this.Fill(node);
                node.Expand();
            }
            if (path == _restoreSelected)
            {
                _tree.SelectedNode = node;
            }
            return node;
        }

        private static void CheckChildren(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Tag != null)
                {
                    child.Checked = node.Checked;
                    CheckChildren(child);
                }
            }
        }

        private void Tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user clicks cascade; the cascade's own changes arrive as Unknown.
            if (this.AutoCheckChildren && e.Action != TreeViewAction.Unknown)
            {
                CheckChildren(e.Node);
            }
        }

        private void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _tree.SelectedNode = e.Node;
            }
            else if (e.Button == MouseButtons.Left && this.NodeClick != null)
            {
                this.NodeClick(this, new FolderViewEventArgs((FOVTreeNode)e.Node.Tag));
            }
        }

        /// <summary>Handles WM_CONTEXTMENU; <paramref name="lParam"/> is the screen point, or -1 from the keyboard.</summary>
        private void ShowContextMenu(long lParam)
        {
            TreeNode node = lParam == -1 ? _tree.SelectedNode
                : _tree.GetNodeAt(_tree.PointToClient(new Point((short)lParam, (short)(lParam >> 16))));
            PopupContextMenuEventArgs args = new PopupContextMenuEventArgs(node == null ? null : node.Tag as FOVTreeNode);
            if (this.PopupContextMenu != null)
            {
                this.PopupContextMenu(this, args);
            }
            if (!args.Cancel && this.ContextMenuStrip != null)
            {
                this.ContextMenuStrip.Show(Control.MousePosition);
            }
        }

        #endregion

        #region Nested Types

        /// <summary>The inner TreeView; routes WM_CONTEXTMENU to <see cref="ShowContextMenu"/>.</summary>
        private sealed class TreeHost : TreeView
        {
            private const int WmContextMenu = 0x7B;
            private readonly FolderView _owner;

            public TreeHost(FolderView owner)
            {
                _owner = owner;
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WmContextMenu)
                {
                    _owner.ShowContextMenu(m.LParam.ToInt64());
                    return;
                }
                base.WndProc(ref m);
            }
        }

        #endregion
    }
}
