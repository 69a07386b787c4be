// Stand-in for LogicNP FolderView: FOVTreeNode, one file-system item shown as a WinForms TreeNode.
using System.Windows.Forms;

namespace LogicNP.FolderViewControl
{
    /// <summary>
    /// A folder or file shown in a <see cref="FolderView"/>; wraps the TreeNode that displays it.
    /// </summary>
    public class FOVTreeNode
    {
        #region Fields

        private readonly string _path;
        private readonly bool _isFolder;

        #endregion

        #region Constructors

        internal FOVTreeNode(string path, bool isFolder)
        {
            _path = path;
            _isFolder = isFolder;
            this.TreeNode = new TreeNode(NameOf(path));
            this.TreeNode.Tag = this;
            if (isFolder)
            {
                // Placeholder child: shows the expand button until the folder is read.
                this.TreeNode.Nodes.Add(new TreeNode());
            }
        }

        #endregion

        #region Properties

        /// <summary>Full file-system path of the item.</summary>
        public string Path
        {
            get { return _path; }
        }

        /// <summary>Text shown in the tree.</summary>
        public string Text
        {
            get { return this.TreeNode.Text; }
            set { this.TreeNode.Text = value; }
        }

        /// <summary>Whether the node's check box is ticked.</summary>
        public bool Checked
        {
            get { return this.TreeNode.Checked; }
        }

        internal TreeNode TreeNode { get; private set; }

        #endregion

        #region Methods

        /// <summary>Returns the attributes of the item that are in <paramref name="mask"/>.</summary>
        public NodeAttributes GetAttributes(NodeAttributes mask)
        {
            return (_isFolder ? NodeAttributes.SFGAO_FOLDER : 0) & mask;
        }

        /// <summary>
        /// SHGDN_FORPARSING alone gives the full path; otherwise the name inside its folder
        /// (with extension).
        /// </summary>
        public string GetDisplayNameEx(DisplayNameFlags flags)
        {
            bool fullPath = (flags & DisplayNameFlags.SHGDN_FORPARSING) != 0
                && (flags & DisplayNameFlags.SHGDN_INFOLDER) == 0;
            return fullPath ? _path : NameOf(_path);
        }

        /// <summary>Removes the node from the tree (the item on disk is untouched).</summary>
        public void Delete()
        {
            this.TreeNode.Remove();
        }

        internal static string NameOf(string path)
        {
            string name = System.IO.Path.GetFileName(path.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar));
            return name.Length == 0 ? path : name;
        }

        #endregion
    }
}
