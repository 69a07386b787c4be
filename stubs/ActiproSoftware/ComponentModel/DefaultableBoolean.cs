// Stand-in for Actipro ComponentModel: DefaultableBoolean enum.
namespace ActiproSoftware.ComponentModel
{
    /// <summary>
    /// A boolean setting that can also be left to its default.
    /// </summary>
    public enum DefaultableBoolean
    {
        /// <summary>Off.</summary>
        False
    }
}
