using System;
using System.IO;
using System.Windows.Forms;
using metalib;
using metalib.MetadataServer;
using EldaRen.BGWorker;
using EldaRen.Components.CollaborationServer;
using EldaRen.Controls;
using EldaRen.Data;
using EldaRen.Resources;

namespace EldaRen.Forms
{
	/// <summary>
	/// New project: the first page asks for the name and root folder, the last page for the
	/// collaboration server and element set, which are fetched through BGW as the toolbar's server
	/// and element set boxes do. OK builds the project.
	/// </summary>
	public partial class ProjectWizard : Form
	{
		#region Fields

		private Project _project;
		private Panel[] _pages;

		#endregion

		#region Constructors

		public ProjectWizard()
		{
			InitializeComponent();
			_pages = new Panel[] { panelProject, panelElementSet };

			// The selected server comes first; its set names are those the toolbar already holds.
			foreach (CollaborationServerInfo server in ApplicationContext.CollaborationServers.Servers)
				comboBoxServer.Items.Add(server.Name);
			int index = (ApplicationContext.CollabServerSelection != null) ? comboBoxServer.Items.IndexOf(ApplicationContext.CollabServerSelection.Name) : -1;
			if (comboBoxServer.Items.Count > 0)
				comboBoxServer.SelectedIndex = Math.Max(index, 0);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The project built when the wizard closed with OK; null before that.
		/// </summary>
		public Project Project
		{
			get { return _project; }
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// Fetches the set from the selected server through BGW, as the toolbar's element set box
		/// does, and keeps it as the selected set (MES.xml). Null when the server gave none.
		/// </summary>
		internal static MetadataElementSet FetchElementSet(long id)
		{
			new BGW().GetElementSetByID(id);
			if (ApplicationContext.ElementSetSelection == null)
				return null;

			MetadataElementSet elementSet = MetadataElementSet.FromServerElementSet(ApplicationContext.ElementSetSelection, ApplicationContext.CollabServerSelection.ServerID);
			ApplicationContext.MetadataElementSet = elementSet;
			MetadataElementSet.SaveMES(elementSet);
			return elementSet;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Shows one page; the page's WizardPageStyle decides whether Next or OK goes on.
		/// </summary>
		private void ShowPage(int index)
		{
			for (int i = 0; i < _pages.Length; i++)
				_pages[i].Visible = i == index;

			bool finish = (WizardPageStyle)_pages[index].Tag == WizardPageStyle.Finish;
			buttonBack.Enabled = index > 0;
			buttonNext.Enabled = !finish;
			buttonOk.Enabled = finish;
			AcceptButton = finish ? buttonOk : buttonNext;
		}

		/// <summary>
		/// A name is required and the root folder must exist.
		/// </summary>
		private bool ValidateFields()
		{
			if (textBoxName.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, Resource.ProjectWizard_ProjectNameValidation, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxName.Focus();
				return false;
			}
			if (!Directory.Exists(textBoxLocation.Text.Trim()))
			{
				MessageBox.Show(this, Resource.ProjectWizard_ProjectLocationValidation, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxLocation.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Lists the set names of the selected server and preselects the selected set.
		/// </summary>
		private void FillElementSets()
		{
			comboBoxElementSet.Items.Clear();
			if (ApplicationContext.ElementSetNameSelection == null)
				return;

			foreach (ServerMetadataElementSetName name in ApplicationContext.ElementSetNameSelection)
				comboBoxElementSet.Items.Add(name.Name.Trim());
			int index = (ApplicationContext.ElementSetSelection != null) ? comboBoxElementSet.Items.IndexOf(ApplicationContext.ElementSetSelection.Name.Trim()) : -1;
			if (comboBoxElementSet.Items.Count > 0)
				comboBoxElementSet.SelectedIndex = Math.Max(index, 0);
		}

		#endregion

		#region Event Handlers

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = "Select the root folder of the project";
				if (Directory.Exists(textBoxLocation.Text))
					dialog.SelectedPath = textBoxLocation.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					textBoxLocation.Text = dialog.SelectedPath;
			}
		}

		private void buttonBack_Click(object sender, EventArgs e)
		{
			ShowPage(0);
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			if (ValidateFields())
				ShowPage(1);
		}

		/// <summary>
		/// Another server is asked for its set names through BGW, as the toolbar's server box does.
		/// </summary>
		private void comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
		{
			CollaborationServerInfo server = ApplicationContext.CollaborationServers.Servers[comboBoxServer.SelectedIndex];
			if (ApplicationContext.CollabServerSelection == null || ApplicationContext.CollabServerSelection.Name != server.Name || ApplicationContext.ElementSetNameSelection == null)
			{
				ApplicationContext.CollabServerSelection = server;
				new BGW().GetElementSetsNames();
			}
			FillElementSets();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			MetadataElementSet elementSet = null;
			long elementSetId = 0;
			if (comboBoxElementSet.SelectedIndex >= 0)
			{
				elementSetId = ApplicationContext.ElementSetNameSelection[comboBoxElementSet.SelectedIndex].ID;
				elementSet = FetchElementSet(elementSetId);
			}
			if (elementSet == null)
			{
				MessageBox.Show(this, Resource.ProjectWizard_ProjectMESValidation, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			_project = new Project(textBoxName.Text.Trim(), textBoxLocation.Text.Trim(), elementSet, ApplicationContext.CollabServerSelection.Url, elementSetId);
			DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
