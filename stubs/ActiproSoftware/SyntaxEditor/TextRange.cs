// Stand-in for Actipro SyntaxEditor: TextRange, a range of offsets in a parsed document.
namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// A range of a parsed document that an AST node came from; the add-on only passes it on to
    /// <see cref="AstNode"/>, so it carries no offsets here.
    /// </summary>
    public struct TextRange
    {
    }
}
