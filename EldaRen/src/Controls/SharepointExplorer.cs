using System.Windows.Forms;

namespace EldaRen.Controls
{
	/// <summary>
	/// The "SharePoint Explorer" tool window. SharePoint browsing is switched off in this edition:
	/// the main window closes this tool window and removes its command at start-up, so the control
	/// only says that the feature is not available.
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true)]
	public partial class SharepointExplorer : UserControl
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public SharepointExplorer()
		{
			InitializeComponent();
		}

		#endregion
	}
}
