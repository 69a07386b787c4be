// Stand-in for Microsoft ExceptionMessageBox: the ExceptionMessageBoxButtons enum.
namespace Microsoft.SqlServer.MessageBox
{
    /// <summary>Buttons the box shows.</summary>
    public enum ExceptionMessageBoxButtons
    {
        /// <summary>The two buttons named by SetButtonText.</summary>
        Custom
    }
}
