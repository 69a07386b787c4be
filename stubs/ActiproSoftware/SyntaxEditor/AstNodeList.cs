// Stand-in for Actipro SyntaxEditor: AstNodeList, the child nodes of an AST node by context id.
using System.Collections.Generic;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>
    /// Child nodes of an <see cref="AstNode"/>, each stored under a context id that tells its role.
    /// </summary>
    public class AstNodeList
    {
        #region Fields

        private readonly List<KeyValuePair<byte, AstNode>> _entries = new List<KeyValuePair<byte, AstNode>>();

        #endregion

        #region Constructor

        internal AstNodeList()
        {
        }

        #endregion

        #region Members

        /// <summary>Stores a node under a context id, replacing the node stored there; null removes it.</summary>
        public void Replace(AstNode node, byte contextId)
        {
            int index = _entries.FindIndex(delegate(KeyValuePair<byte, AstNode> e) { return e.Key == contextId; });
            if (index >= 0)
                _entries.RemoveAt(index);
            if (node != null)
                _entries.Insert(index >= 0 ? index : _entries.Count, new KeyValuePair<byte, AstNode>(contextId, node));
        }

        internal int Count
        {
            get { return _entries.Count; }
        }

        internal AstNode Find(byte contextId)
        {
            foreach (KeyValuePair<byte, AstNode> entry in _entries)
            {
                if (entry.Key == contextId)
                    return entry.Value;
            }
            return null;
        }

        internal AstNode[] ToArray()
        {
            return _entries.ConvertAll(delegate(KeyValuePair<byte, AstNode> e) { return e.Value; }).ToArray();
        }

        #endregion
    }
}
