using System;
using System.Windows.Forms;
using EldaRen.Components.Import;
using EldaRen.Data;

namespace EldaRen.Forms
{
	/// <summary>
	/// File > Import > Dreamweaver Site: lists the sites Dreamweaver keeps in the registry and makes
	/// the chosen site, rooted at its local folder, the current project. The project takes the
	/// selected server and element set, as the default project does at start-up.
	/// </summary>
	public partial class ImportProject : Form
	{
		#region Fields

		private Dreamweaver _dreamweaver;

		#endregion

		#region Constructors

		public ImportProject()
		{
			InitializeComponent();
			_dreamweaver = new Dreamweaver();
			foreach (object site in _dreamweaver.DreamweaverSites)
				listBoxSites.Items.Add(site);
		}

		#endregion

		#region Event Handlers

		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (listBoxSites.SelectedItem == null)
				return;

			string siteName = listBoxSites.SelectedItem.ToString();
			long elementSetId = (ApplicationContext.ElementSetSelection != null) ? ApplicationContext.ElementSetSelection.ID : 0;
			string serverUrl = (ApplicationContext.CollabServerSelection != null) ? ApplicationContext.CollabServerSelection.Url : string.Empty;
			ApplicationContext.CurrentProject = new Project(siteName, _dreamweaver.getProjectDirectory(siteName), ApplicationContext.MetadataElementSet, serverUrl, elementSetId);
			DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
