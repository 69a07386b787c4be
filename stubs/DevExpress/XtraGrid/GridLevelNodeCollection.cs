// Stand-in for the DevExpress level node collection (GridLevelNode.Nodes).
using System.Collections.Generic;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The child levels of a grid level.
    /// </summary>
    public class GridLevelNodeCollection
    {
        #region Fields
        internal readonly List<GridLevelNode> _list = new List<GridLevelNode>();
        #endregion

        #region Methods
        public void AddRange(GridLevelNode[] nodes)
        {
            _list.AddRange(nodes);
        }
        #endregion
    }
}
