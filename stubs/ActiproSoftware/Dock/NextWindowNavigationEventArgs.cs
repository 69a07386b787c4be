// Stand-in for Actipro UIStudio Dock: NextWindowNavigationEventArgs (no data).
using System;

namespace ActiproSoftware.UIStudio.Dock
{
    /// <summary>
    /// Data of NextWindowNavigationSelectionChanged (window navigation is not offered by this stand-in).
    /// </summary>
    public class NextWindowNavigationEventArgs : EventArgs
    {
    }
}
