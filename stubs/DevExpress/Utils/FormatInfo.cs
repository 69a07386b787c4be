// Stand-in for DevExpress.Utils FormatInfo: a format string applied to cell values.
namespace DevExpress.Utils
{
    /// <summary>
    /// Format used to turn a value into text (display) or into the editor's text (edit).
    /// </summary>
    public class FormatInfo
    {
        #region Properties
        /// <summary>
        /// .NET format string, for example "yyyy-MM-dd"; empty means the value's own ToString().
        /// </summary>
        public string FormatString { get; set; }

        public FormatType FormatType { get; set; }
        #endregion

        #region Internal
        internal FormatInfo Copy()
        {
            return (FormatInfo)MemberwiseClone();
        }
        #endregion
    }
}
