// Stand-in for LogicNP FolderView: DisplayNameFlags, the shell SHGDN_* name flags.
using System;

namespace LogicNP.FolderViewControl
{
    /// <summary>Name forms for <see cref="FOVTreeNode.GetDisplayNameEx"/>.</summary>
    [Flags]
    public enum DisplayNameFlags
    {
        /// <summary>Name relative to the parent folder.</summary>
        SHGDN_INFOLDER = 0x1,

        /// <summary>Parsing name (path) rather than a friendly name.</summary>
        SHGDN_FORPARSING = 0x8000
    }
}
