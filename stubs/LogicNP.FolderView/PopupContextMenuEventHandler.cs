// Stand-in for LogicNP FolderView: the PopupContextMenuEventHandler delegate.
namespace LogicNP.FolderViewControl
{
    /// <summary>Handler of FolderView.PopupContextMenu.</summary>
    public delegate void PopupContextMenuEventHandler(object sender, PopupContextMenuEventArgs e);
}
