// Stand-in for DevExpress.Data SelectionChangedEventArgs: data of a grid view's SelectionChanged event.
using System;

namespace DevExpress.Data
{
    /// <summary>
    /// Raised by a grid view after its selected rows or cells changed.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        #region Constructors
        internal SelectionChangedEventArgs()
        {
        }
        #endregion
    }

    /// <summary>
    /// Handler of a grid view's SelectionChanged event.
    /// </summary>
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
