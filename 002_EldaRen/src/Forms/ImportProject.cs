using System.Windows.Forms;

namespace EldaRen.Forms
{
	/// <summary>
	/// File > Import > Dreamweaver Site. For now the dialog only says that the import is not
	/// available yet; it creates no project.
	/// </summary>
	public partial class ImportProject : Form
	{
		#region Constructors

		public ImportProject()
		{
			InitializeComponent();
		}

		#endregion
	}
}
