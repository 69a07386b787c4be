using System.Windows.Forms;

namespace EldaRen.Controls
{
	/// <summary>
	/// The "FTP Explorer" tool window. FTP browsing is switched off in this edition: the main
	/// window closes this tool window and removes its commands at start-up, so the control only
	/// says that the feature is not available.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true)]
	public partial class FtpExplorer : UserControl
	{
		#region Constants

		private const string NotAvailableText = "FTP browsing is not available in this edition of EldaRen.";
		private const string NotAvailableTitle = "FTP Explorer";

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public FtpExplorer()
		{
			InitializeComponent();
			_lbNotAvailable.Text = NotAvailableText;
		}

		#endregion

		#region Public Members

		/// <summary>
		/// There is never an FTP selection to validate in this edition.
		/// </summary>
		public bool CanValidateMetadata
		{
			get { return false; }
		}

		/// <summary>
		/// Tells the user that FTP browsing is not available; no connection is made.
		/// </summary>
		public void ConnectToServer()
		{
			ShowNotAvailableMessage();
		}

		/// <summary>
		/// Nothing can be selected on an FTP server in this edition, so the user is told that the
		/// feature is not available.
		/// </summary>
		public void ValidateMetadata()
		{
			ShowNotAvailableMessage();
		}

		#endregion

		#region Helpers

		private void ShowNotAvailableMessage()
		{
			MessageBox.Show(this, NotAvailableText, NotAvailableTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion
	}
}
