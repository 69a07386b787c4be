// Stand-in for the DevExpress editor button collection (RepositoryItemButtonEditBase.Buttons).
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The buttons declared on a button editor.
    /// </summary>
    public class EditorButtonCollection
    {
        #region Fields
        internal readonly List<EditorButton> _list = new List<EditorButton>();
        #endregion

        #region Methods
        public void AddRange(EditorButton[] buttons)
        {
            _list.AddRange(buttons);
        }
        #endregion
    }
}
