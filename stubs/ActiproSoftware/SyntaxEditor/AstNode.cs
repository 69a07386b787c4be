// Stand-in for Actipro SyntaxEditor: AstNode, the base of abstract syntax tree nodes.
namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// A node of an abstract syntax tree: child nodes stored under context ids, and visitor support
    /// (<see cref="AcceptCore"/> by default visits the children).
    /// </summary>
    public abstract class AstNode
    {
        #region Fields

        private readonly AstNodeList _childNodes = new AstNodeList();

        #endregion

        #region Constructors

        /// <summary>Creates a node without a text range.</summary>
        protected AstNode()
        {
        }

        /// <summary>Creates a node for a range of the parsed document (the range is not kept: nothing reads it).</summary>
        protected AstNode(TextRange textRange)
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets the number of child nodes.</summary>
        public int ChildNodeCount
        {
            get { return _childNodes.Count; }
        }

        /// <summary>Gets the child nodes.</summary>
        public AstNodeList ChildNodes
        {
            get { return _childNodes; }
        }

        /// <summary>Gets the text describing the node.</summary>
        public virtual string DisplayText
        {
            get { return GetType().Name; }
        }

        #endregion

        #region Visiting

        /// <summary>Visits the node: OnVisiting, the children when it returns true, then OnVisited.</summary>
        protected virtual void AcceptCore(AstVisitor visitor)
        {
            if (visitor.OnVisiting(this))
                AcceptChildren(visitor, _childNodes);
            visitor.OnVisited(this);
        }

        /// <summary>Lets a visitor walk each node of a list.</summary>
        protected void AcceptChildren(AstVisitor visitor, AstNodeList children)
        {
            foreach (AstNode child in children.ToArray())
                child.AcceptCore(visitor);
        }

        /// <summary>Returns the child stored under a context id, or null.</summary>
        protected AstNode GetChildNode(byte contextId)
        {
            return _childNodes.Find(contextId);
        }

        #endregion
    }
}
