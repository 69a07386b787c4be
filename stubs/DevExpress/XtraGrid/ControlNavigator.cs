// Stand-in for the DevExpress embedded data navigator (GridControl.EmbeddedNavigator).
namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid's record navigator; the grids keep it hidden, so only its name is held.
    /// </summary>
    public class ControlNavigator
    {
        #region Properties
        public string Name { get; set; }
        #endregion
    }
}
