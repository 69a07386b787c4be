// Stand-in for Microsoft ExceptionMessageBox: the ExceptionMessageBoxDialogResult enum.
namespace Microsoft.SqlServer.MessageBox
{
    /// <summary>Custom button that closed the box.</summary>
    public enum ExceptionMessageBoxDialogResult
    {
        /// <summary>The first custom button.</summary>
        Button1,

        /// <summary>The second custom button (also Esc and the close box).</summary>
        Button2
    }
}
