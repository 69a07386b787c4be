// Stand-in for Actipro SyntaxEditor: AstVisitor, the base of AST visitors.
namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// Walks an AST: <see cref="OnVisiting"/> before a node (return false to skip its children) and
    /// <see cref="OnVisited"/> after it.
    /// </summary>
    public abstract class AstVisitor
    {
        /// <summary>Called before a node's children are visited; returns whether to visit them.</summary>
        public virtual bool OnVisiting(AstNode node)
        {
            return true;
        }

        /// <summary>Called after a node (and its children) was visited.</summary>
        public virtual void OnVisited(AstNode node)
        {
        }
    }
}
