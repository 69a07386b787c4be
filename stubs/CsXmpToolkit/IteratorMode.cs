// Stand-in for CsXmpToolkit IteratorMode: which nodes an XmpIterator visits.
namespace SE.Halligang.CsXmpToolkit
{
    /// <summary>
    /// Iteration mode of <see cref="XmpIterator"/>.
    /// </summary>
    public enum IteratorMode
    {
        /// <summary>Visit only the direct children of the starting node.</summary>
        JustChildren
    }
}
