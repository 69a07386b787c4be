// Stand-in for Microsoft ExceptionMessageBox: the ExceptionMessageBoxSymbol enum.
namespace Microsoft.SqlServer.MessageBox
{
    /// <summary>Symbol shown beside the message.</summary>
    public enum ExceptionMessageBoxSymbol
    {
        /// <summary>The error symbol.</summary>
        Error
    }
}
