using System.Windows.Forms;

namespace EldaRen.Controls.OptionsPages
{
    /// <summary>
    /// Base of the pages of the Options dialog. OptionsForm creates a page through its public
    /// parameterless constructor on first use, calls LoadSettings once, SaveSettings on OK and
    /// SaveNonCancellableSettingsChanges on Cancel. The base has nothing of its own to load or
    /// save; each page overrides the hooks it needs.
    /// </summary>
    public partial class OptionsPageBase : UserControl
    {
        #region Constructors

        public OptionsPageBase()
        {
            InitializeComponent();
        }

        #endregion

        #region Settings Hooks

        /// <summary>
        /// Fills the page's controls from the settings; called once, when the page is first shown.
        /// </summary>
        public virtual void LoadSettings()
        {
            // The base page has no controls of its own to fill.
        }

        /// <summary>
        /// Writes the page's controls back to the settings; called when the dialog closes with OK.
        /// </summary>
        public virtual void SaveSettings()
        {
            // The base page has no settings of its own to write.
        }

        /// <summary>
        /// Keeps the changes that must survive a Cancel; called when the dialog is cancelled.
        /// </summary>
        public virtual void SaveNonCancellableSettingsChanges()
        {
            // The base page has no changes that outlive a Cancel.
        }

        #endregion
    }
}
