// Stand-in for DevExpress.Utils TextOptions: text layout settings of an appearance.
namespace DevExpress.Utils
{
    /// <summary>
    /// Text layout settings of an AppearanceObject (kept, display only).
    /// </summary>
    public class TextOptions
    {
        #region Properties
        public WordWrap WordWrap { get; set; }
        #endregion
    }
}
