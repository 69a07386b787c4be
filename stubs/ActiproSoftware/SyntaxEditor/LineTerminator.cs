// Stand-in for Actipro SyntaxEditor: LineTerminator enum.
namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// Line ends used when text is read or saved.
    /// </summary>
    public enum LineTerminator
    {
        /// <summary>"\n" (the document's own line end).</summary>
        NewLine,

        /// <summary>"\r\n".</summary>
        CrLf
    }
}
