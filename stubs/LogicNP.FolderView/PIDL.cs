// Stand-in for LogicNP FolderView: PIDL, an opaque shell item id (only stored as StartingPIDL).
using System;

namespace LogicNP.FolderViewControl
{
    /// <summary>
    /// Shell item identifier list. Serializable so designer resources can hold one; the tree
    /// itself starts from <see cref="FolderView.RootFolder"/>.
    /// </summary>
    [Serializable]
    public class PIDL
    {
    }
}
