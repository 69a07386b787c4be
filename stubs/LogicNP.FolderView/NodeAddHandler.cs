// Stand-in for LogicNP FolderView: the NodeAddHandler delegate.
namespace LogicNP.FolderViewControl
{
    /// <summary>Handler of FolderView.NodeAdd, raised for every node as it is added.</summary>
    public delegate void NodeAddHandler(object sender, FolderViewEventArgs e);
}
