// Stand-in for DevExpress.Utils AppearanceOptions: which appearance settings are in use.
namespace DevExpress.Utils
{
    /// <summary>
    /// Flags telling which settings of an AppearanceObject apply (kept, display only).
    /// </summary>
    public class AppearanceOptions
    {
        #region Properties
        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }
        #endregion
    }
}
