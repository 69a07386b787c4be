using System;
using System.Windows.Forms;
using EldaRen.Properties;

namespace EldaRen.Forms
{
	/// <summary>
	/// Asks for an e-mail address and comments before an error report is sent. The address is
	/// remembered in the LastEmail setting.
	/// </summary>
	public partial class SubmitExceptionForm : Form
	{
		#region Constructors

		public SubmitExceptionForm()
		{
			InitializeComponent();
			textBoxEmail.Text = Settings.Default.LastEmail;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The e-mail address the user entered (may be empty).
		/// </summary>
		public string Email
		{
			get { return textBoxEmail.Text.Trim(); }
		}

		/// <summary>
		/// What the user was doing when the error happened (may be empty).
		/// </summary>
		public string Comments
		{
			get { return textBoxComments.Text; }
		}

		#endregion

		#region Event Handlers

		private void buttonSubmit_Click(object sender, EventArgs e)
		{
			// Saved at once: after an unhandled error the program may not reach its normal exit,
			// where the settings are otherwise saved.
			Settings.Default.LastEmail = Email;
			Settings.Default.Save();
			DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
