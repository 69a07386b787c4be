// Stand-in for the CsXmpToolkit Schemas namespace, which its callers only import.
namespace SE.Halligang.CsXmpToolkit.Schemas
{
    /// <summary>
    /// Keeps the imported namespace in existence; no caller uses a type of it.
    /// </summary>
    public static class NamespacePlaceholder_Schemas
    {
    }
}
