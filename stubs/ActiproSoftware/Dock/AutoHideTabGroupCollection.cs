// Stand-in for Actipro UIStudio Dock: the list of auto-hide tab groups.
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// The tab groups of an auto-hide strip.
    /// </summary>
    public class AutoHideTabGroupCollection
    {
        #region Fields

        /// <summary>The groups, in strip order.</summary>
        internal readonly List<AutoHideTabGroup> List = new List<AutoHideTabGroup>();

        #endregion

        #region Constructor

        internal AutoHideTabGroupCollection()
        {
        }

        #endregion

        #region Members

        /// <summary>Gets the number of groups.</summary>
        public int Count
        {
            get { return List.Count; }
        }

        /// <summary>Gets the group at the given position.</summary>
        public AutoHideTabGroup this[int index]
        {
            get { return List[index]; }
        }

        #endregion
    }
}
