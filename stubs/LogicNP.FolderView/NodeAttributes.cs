// Stand-in for LogicNP FolderView: NodeAttributes, the shell SFGAO_* attribute flags.
using System;

namespace LogicNP.FolderViewControl
{
    /// <summary>Item attribute flags asked for with <see cref="FOVTreeNode.GetAttributes"/>.</summary>
    [Flags]
    public enum NodeAttributes : uint
    {
        /// <summary>The item is a folder.</summary>
        SFGAO_FOLDER = 0x20000000
    }
}
