// Stand-in for Actipro UIStudio Bar: the toolbars of a BarManager.
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// The toolbars (and menu bar) of a <see cref="BarManager"/>.
    /// </summary>
    public class DockableToolBarCollection
    {
        #region Fields

        private readonly List<DockableToolBar> _toolBars = new List<DockableToolBar>();
        private readonly BarManager _owner;

        #endregion

        #region Constructor

        internal DockableToolBarCollection(BarManager owner)
        {
            _owner = owner;
        }

        #endregion

        #region Members

        /// <summary>Adds a toolbar and shows it.</summary>
        public void Add(DockableToolBar toolBar)
        {
            _toolBars.Add(toolBar);
            toolBar.Manager = _owner;
            _owner.BuildBar(toolBar);
        }

        internal List<DockableToolBar> List
        {
            get { return _toolBars; }
        }

        #endregion
    }
}
