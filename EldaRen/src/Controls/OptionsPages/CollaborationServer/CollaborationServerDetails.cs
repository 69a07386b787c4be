using System;
using System.Windows.Forms;
using EldaRen.BGWorker;
using EldaRen.Components.CollaborationServer;
using EldaRen.Crypto;

namespace EldaRen.Controls.OptionsPages.CollaborationServer
{
    /// <summary>
    /// Adds or changes one collaboration server: name, URL, user name and password. On OK the
    /// values are written to ServerInfo (the instance given for Change, a new one for Add), with
    /// the password encrypted as the settings keep it.
    /// </summary>
    public partial class CollaborationServerDetails : Form
    {
        #region Fields

        private CollaborationServerInfo _serverInfo;

        #endregion

        #region Constructors

        public CollaborationServerDetails()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set it before ShowDialog to change an existing server: the fields show its values and
        /// OK writes them back into the same instance. Left unset, OK creates a new server.
        /// </summary>
        public CollaborationServerInfo ServerInfo
        {
            get { return _serverInfo; }
            set
            {
                _serverInfo = value;
                if (_serverInfo != null)
                {
                    textBoxName.Text = _serverInfo.Name;
                    textBoxUrl.Text = _serverInfo.Url;
                    textBoxUsername.Text = _serverInfo.Username;
                    textBoxPassword.Text = DecryptPassword(_serverInfo.Password);
                    Text = "Change Collaboration Server";
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The stored password is AES-encrypted; an empty one means "no password".
        /// </summary>
        private static string DecryptPassword(string storedPassword)
        {
            if (string.IsNullOrEmpty(storedPassword))
                return string.Empty;
            return PasswordCrypto.DecryptStringAES(storedPassword);
        }

        /// <summary>
        /// Name and URL are required; the URL must be an absolute http or https address.
        /// </summary>
        private bool ValidateFields()
        {
            if (textBoxName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter the name of the server.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxName.Focus();
                return false;
            }
            if (!IsValidUrl(textBoxUrl.Text.Trim()))
            {
                MessageBox.Show(this, "Please enter the server address, e.g. https://server.example/.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxUrl.Focus();
                return false;
            }
            return true;
        }

        private static bool IsValidUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        #endregion

        #region Event Handlers

        private void buttonTestConnection_Click(object sender, EventArgs e)
        {
            string url = textBoxUrl.Text.Trim();
            if (!IsValidUrl(url))
            {
                MessageBox.Show(this, "Please enter the server address, e.g. https://server.example/.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxUrl.Focus();
                return;
            }

            bool connected;
            using (BGW bgw = new BGW())
            {
                // BGW shows its progress dialog until the server answers and passes the
                // password as given, so the plain text is sent.
                connected = bgw.TestServerConnectivity(url, textBoxUsername.Text.Trim(), textBoxPassword.Text);
            }

            if (connected)
                MessageBox.Show(this, "The connection to the server succeeded.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(this, "The server could not be reached, or it did not accept the user name and password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateFields())
                return;

            if (_serverInfo == null)
                _serverInfo = new CollaborationServerInfo();

            _serverInfo.Name = textBoxName.Text.Trim();
            _serverInfo.Url = textBoxUrl.Text.Trim();
            _serverInfo.Username = textBoxUsername.Text.Trim();
            _serverInfo.Password = PasswordCrypto.EncryptStringAES(textBoxPassword.Text);

            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
