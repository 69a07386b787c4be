// Stand-in for CsXmpToolkit PropertyFlags: XMP node option bits, same values as XmpCore's PropertyOptions.
using System;

namespace SE.Halligang.CsXmpToolkit
{
    /// <summary>
    /// Describes the form of an XMP node.
    /// </summary>
    [Flags]
    public enum PropertyFlags : uint
    {
        /// <summary>A simple value without qualifiers.</summary>
        None = 0,

        /// <summary>The node is a qualifier, or carries qualifiers such as xml:lang.</summary>
        IsQualifier = 0x20,

        /// <summary>The node is a struct.</summary>
        IsStruct = 0x100,

        /// <summary>The node is an array (rdf:Bag unless ordered or alternate).</summary>
        IsArray = 0x200,

        /// <summary>The array is ordered (rdf:Seq).</summary>
        IsArrayOrdered = 0x400,

        /// <summary>The array is an alternative (rdf:Alt).</summary>
        IsArrayAlternate = 0x800
    }
}
