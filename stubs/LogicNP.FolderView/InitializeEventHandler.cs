// Stand-in for LogicNP FolderView: the InitializeEventHandler delegate.
namespace LogicNP.FolderViewControl
{
    /// <summary>Handler of FolderView.Initialize.</summary>
    public delegate void InitializeEventHandler(object sender, InitializeEventArgs e);
}
