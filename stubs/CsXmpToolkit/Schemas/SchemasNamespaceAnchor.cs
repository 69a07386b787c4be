// Stand-in for CsXmpToolkit: makes the imported namespace SE.Halligang.CsXmpToolkit.Schemas exist.
namespace SE.Halligang.CsXmpToolkit.Schemas
{
    /// <summary>Internal, so it adds no public name to files that import this namespace.</summary>
    internal static class SchemasNamespaceAnchor
    {
    }
}
