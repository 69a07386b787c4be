/*
 * Dialog that asks for a document's write password. The constructor fills the note's "{0}"
 * placeholder with the given path, and Password returns the typed text.
 */
using System.Windows.Forms;

namespace EldaRen.Controls
{
    public partial class OfficeWritePasswordForm : Form
    {
        public OfficeWritePasswordForm(string docLocalCopyPath)
        {
            InitializeComponent();

            _lbNote1.Text = string.Format(_lbNote1.Text, docLocalCopyPath);
        }

        public string Password
        {
            get
            {
                return _txtPassword.Text;
            }
        }
    }
}
