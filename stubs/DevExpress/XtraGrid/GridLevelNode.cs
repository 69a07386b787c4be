// Stand-in for DevExpress.XtraGrid GridLevelNode: a master-detail level of a grid.
namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A detail level of the grid. The program declares one without a view, so it is held only.
    /// </summary>
    public class GridLevelNode
    {
        #region Constructors
        public GridLevelNode()
        {
        }
        #endregion

        #region Properties
        public string RelationName { get; set; }

        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
        #endregion
    }
}
