// Stand-in for DevExpress.XtraEditors.Controls ButtonPressedEventArgs: an editor button was clicked.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Data of a button editor's ButtonClick event.
    /// </summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        #region Constructors
        internal ButtonPressedEventArgs()
        {
        }
        #endregion
    }

    /// <summary>
    /// Handler of a button editor's ButtonClick event.
    /// </summary>
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
