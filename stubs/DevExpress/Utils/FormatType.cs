// Stand-in for DevExpress.Utils FormatType enum.
namespace DevExpress.Utils
{
    /// <summary>
    /// Kind of value a FormatInfo formats.
    /// </summary>
    public enum FormatType
    {
        DateTime
    }
}
