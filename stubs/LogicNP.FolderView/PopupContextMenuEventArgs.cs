// Stand-in for LogicNP FolderView: PopupContextMenuEventArgs, data of the PopupContextMenu event.
using System;

namespace LogicNP.FolderViewControl
{
    /// <summary>
    /// Event data of <see cref="FolderView.PopupContextMenu"/>; set <see cref="Cancel"/> to stop the
    /// control showing its own menu.
    /// </summary>
    public class PopupContextMenuEventArgs : EventArgs
    {
        internal PopupContextMenuEventArgs(FOVTreeNode node)
        {
            this.Node = node;
        }

        /// <summary>The node under the mouse, or null over empty space.</summary>
        public FOVTreeNode Node { get; private set; }

        /// <summary>True suppresses the control's own context menu.</summary>
        public bool Cancel { get; set; }
    }
}
