// Stand-in for LogicNP FolderView: FolderViewEventArgs, the node of a NodeAdd or NodeClick event.
using System;

namespace LogicNP.FolderViewControl
{
    /// <summary>Event data naming the node concerned.</summary>
    public class FolderViewEventArgs : EventArgs
    {
        internal FolderViewEventArgs(FOVTreeNode node)
        {
            this.Node = node;
        }

        /// <summary>The node added or clicked.</summary>
        public FOVTreeNode Node { get; private set; }
    }
}
