/*
 * A fixed-size password dialog that names the protected document in its note label and exposes the
 * typed text; OK and Cancel close it with matching dialog results.
 */
using System.Windows.Forms;

namespace EldaRen.Controls
{
    public partial class OfficeDocumentPasswordForm : Form
    {
        public OfficeDocumentPasswordForm(string docLocalCopyPath)
        {
            InitializeComponent();
            // The designer text holds a {0} placeholder, so InitializeComponent must run before
            // this format call.
            this._lbNote1.Text = string.Format(this._lbNote1.Text, docLocalCopyPath);
        }

        /// <summary>
        /// Gets the entered password.
        /// </summary>
        public string Password
        {
            get
            {
                return this._txtPassword.Text;
            }
        }
    }
}
