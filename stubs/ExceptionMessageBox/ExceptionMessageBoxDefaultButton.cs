// Stand-in for Microsoft ExceptionMessageBox: the ExceptionMessageBoxDefaultButton enum.
namespace Microsoft.SqlServer.MessageBox
{
    /// <summary>Button that has the focus when the box opens.</summary>
    public enum ExceptionMessageBoxDefaultButton
    {
        /// <summary>The first custom button.</summary>
        Button1
    }
}
