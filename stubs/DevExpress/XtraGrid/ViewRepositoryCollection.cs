// Stand-in for the DevExpress view collection (GridControl.ViewCollection).
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The views a grid owns; the grid shows its MainView.
    /// </summary>
    public class ViewRepositoryCollection
    {
        #region Fields
        private readonly GridControl _grid;
        internal readonly List<BaseView> _list = new List<BaseView>();
        #endregion

        #region Constructors
        internal ViewRepositoryCollection(GridControl grid)
        {
            _grid = grid;
        }
        #endregion

        #region Methods
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                view.GridControl = _grid;
                _list.Add(view);
            }
        }
        #endregion
    }
}
