// Stand-in for LogicNP FolderView: makes the imported namespace LogicNP.FolderView exist.
namespace LogicNP.FolderView
{
    /// <summary>Internal, so it adds no public name to files that import this namespace.</summary>
    internal static class FolderViewNamespaceAnchor
    {
    }
}
