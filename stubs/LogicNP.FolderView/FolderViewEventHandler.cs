// Stand-in for LogicNP FolderView: the FolderViewEventHandler delegate.
namespace LogicNP.FolderViewControl
{
    /// <summary>Handler of FolderView.NodeClick.</summary>
    public delegate void FolderViewEventHandler(object sender, FolderViewEventArgs e);
}
