// Stand-in for DevExpress.LookAndFeel UserLookAndFeel: skin settings of a control.
namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Skin and theme settings. The stand-in paints with the system theme, so these are kept only.
    /// </summary>
    public class UserLookAndFeel
    {
        #region Properties
        public string SkinName { get; set; }

        public bool UseWindowsXPTheme { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }

        public LookAndFeelStyle Style { get; set; }
        #endregion
    }
}
