// Stand-in for LogicNP FolderView: InitializeEventArgs, data of the Initialize event.
using System;

namespace LogicNP.FolderViewControl
{
    /// <summary>Event data of <see cref="FolderView.Initialize"/> (no members).</summary>
    public class InitializeEventArgs : EventArgs
    {
    }
}
