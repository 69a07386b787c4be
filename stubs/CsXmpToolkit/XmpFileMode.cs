// Stand-in for CsXmpToolkit XmpFileMode: how Xmp.FromFile opens a file.
namespace SE.Halligang.CsXmpToolkit
{
    /// <summary>
    /// Tells whether an opened XMP packet may be saved back to its file.
    /// </summary>
    public enum XmpFileMode
    {
        /// <summary>Read the packet only; Save is refused.</summary>
        ReadOnly,

        /// <summary>Read the packet and allow Save.</summary>
        ReadWrite
    }
}
