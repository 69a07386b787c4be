// Stand-in for Microsoft ExceptionMessageBox: makes the imported namespace Microsoft.ExceptionMessageBox exist.
namespace Microsoft.ExceptionMessageBox
{
    /// <summary>Internal, so it adds no public name to files that import this namespace.</summary>
    internal static class ExceptionMessageBoxNamespaceAnchor
    {
    }
}
