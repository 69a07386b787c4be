// Stand-in for Actipro UIStudio Bar: BarButtonCommand, a push or check button command.
namespace ActiproSoftware.UIStudio.Bar
{
    /// <summary>
    /// Command shown as a menu item or toolbar button. A checkable command toggles Checked when clicked.
    /// </summary>
    public class BarButtonCommand : BarCommand
    {
        #region Fields

        private bool _checked;

        #endregion

        #region Constructor

        /// <summary>Creates the command "category.name" with a caption and an image list index (-1 = none).</summary>
        public BarButtonCommand(string category, string name, string text, int imageIndex)
            : base(category, name, text, imageIndex)
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets whether a click toggles <see cref="Checked"/>.</summary>
        public bool Checkable { get; set; }

        /// <summary>Gets or sets the check mark shown by every link.</summary>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; RefreshLinks(); }
        }

        #endregion
    }
}
