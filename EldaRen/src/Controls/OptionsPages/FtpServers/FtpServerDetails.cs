using System;
using System.Windows.Forms;
using metalib.DocumentStorages.Ftp;

namespace EldaRen.Controls.OptionsPages.FtpServers
{
    /// <summary>
    /// Adds or changes one FTP server (its address). On OK the address is written to ServerInfo:
    /// the instance given for Change, a new one for Add.
    /// </summary>
    public partial class FtpServerDetails : Form
    {
        #region Fields

        private FtpServerInfo _serverInfo;

        #endregion

        #region Constructors

        public FtpServerDetails()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set it before ShowDialog to change an existing server: the field shows its address and
        /// OK writes it back into the same instance. Left unset, OK creates a new server.
        /// </summary>
        public FtpServerInfo ServerInfo
        {
            get { return _serverInfo; }
            set
            {
                _serverInfo = value;
                if (_serverInfo != null)
                {
                    textBoxServer.Text = _serverInfo.Server;
                    Text = "Change FTP Server";
                }
            }
        }

        #endregion

        #region Event Handlers

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (textBoxServer.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter the address of the FTP server.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxServer.Focus();
                return;
            }

            if (_serverInfo == null)
                _serverInfo = new FtpServerInfo();
            _serverInfo.Server = textBoxServer.Text.Trim();

            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
