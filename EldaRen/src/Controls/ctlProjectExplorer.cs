/*
 * Shows the current project's folder as a checkable shell tree, keeps only files whose extensions
 * are listed in the settings, and opens the chosen files in the document dock. UpdateProjectRoot
 * sets the tree root and switches between the tree and the "no project" label. It is re-run at
 * construction, at tree initialization, on visibility changes, and when the project or its path
 * changes. Opening goes through GetSelectedNodesUrls: checked nodes come first, otherwise a
 * fallback node is used, folders are expanded into files, and duplicates are removed. The context
 * menu's Tag holds the last clicked or right-clicked node, which NodeClick and PopupContextMenu
 * write and Open reads.
 */
namespace EldaRen.Controls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	using ActiproSoftware.UIStudio.Bar;
	using LogicNP.FolderViewControl;
	using EldaRen.App;
	using EldaRen.Properties;
	using ApplicationContext = EldaRen.ApplicationContext;

	public class ctlProjectExplorer : System.Windows.Forms.UserControl
	{
		#region Constructors (1) 

		/// <summary>
		/// Subscribes to the static CurrentProjectChanged event, which would otherwise keep this
		/// control reachable. Dispose removes the subscription.
		/// </summary>
		public ctlProjectExplorer()
		{
			this.InitializeComponent();

			// Capture the designer's root before UpdateProjectRoot replaces it, so SetDefaultPath
			// can restore it later.
			this.DefaultRootPath = this.folderView.RootFolder;

			// Every project switch is routed into UpdateProjectRoot, so root and visibility follow
			// the current project.
			ApplicationContext.CurrentProjectChanged += new EventHandler(ApplicationContext_CurrentProjectChanged);
			this.UpdateProjectRoot();
			this.folderView.Show();
		}

		#endregion Constructors 

		#region Methods 

		private void applyTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The trace only logs a missing project. UpdateProjectRoot itself hides the tree and shows
		/// the label in that case.
		/// </summary>
		void ApplicationContext_CurrentProjectChanged(object sender, EventArgs e)
		{
			Trace.WriteLineIf(ApplicationContext.CurrentProject == null, "ApplicationContext.CurrentProject in null");
			UpdateProjectRoot();
		}

		private void barManager1_CommandClick(object sender, ActiproSoftware.UIStudio.Bar.BarCommandLinkEventArgs e)
		{
			// Commands already handled elsewhere are skipped. Commands with no matching case are
			// ignored.
			if (!e.Handled)
			{
				switch (e.Command.FullName)
				{
					case "Main.Open":
						// Toolbar Open follows the same path as the menu item, so it acts on the
						// node last stored in the context menu Tag.
						this.openToolStripMenuItem_Click(sender, e);
						break;
					case "Main.OpenandValidate":
						// Unlike Open, this falls back to the tree's SelectedNode rather than the
						// Tag node, because ValidateMetadata uses the public overload.
						this.openAndValidateToolStripMenuItem_Click(this, EventArgs.Empty);
						break;

					case "Main.Refresh":
						this.Handle_Refresh_Action();
						break;
					case "Main.ChangeProjectFolder":
						this.Handle_ToolsProjectProperties_Action();
						break;
				}
			}
		}

		private void folderView_Initialize(object sender, InitializeEventArgs e)
		{
			this.UpdateProjectRoot();
		}

		private void folderView_NodeAdd(object sender, FolderViewEventArgs e)
		{
			NodeAttributes nodeAttribs = e.Node.GetAttributes(
NodeAttributes.SFGAO_FOLDER);
			// Only files are filtered here. Folders are always kept so the tree can still be
			// navigated.
			if ((nodeAttribs & NodeAttributes.SFGAO_FOLDER) == 0)
			{
				// The in-folder parsing name keeps the extension, which the test below needs even
				// when the shell hides extensions.
				e.Node.Text = e.Node.GetDisplayNameEx(DisplayNameFlags.SHGDN_FORPARSING | DisplayNameFlags.SHGDN_INFOLDER);
				
				// Extensions are space-separated and given without the dot. EndsWith here is
				// case-sensitive, so "XML" and "xml" are different entries.
				string[] displayedExtensions = Settings.Default.ExtensionsToDisplayInProjectExplorer.Split(' ');
				bool shouldDisplay = false;
				foreach (string extension in displayedExtensions)
				{
					// For example, with the setting "xml xsd", "a.xml" is kept, while "a.XML" and
					// "b.txt" fail every test and are removed.
					if (e.Node.Text.EndsWith("." + extension))
					{
						shouldDisplay = true;
						break;
					}
				}

				// Deleting inside NodeAdd removes the node as it is created, so filtered files
				// never appear in the tree.
				if (!shouldDisplay) e.Node.Delete();
			}
		}

		private void folderView_NodeClick(object sender, FolderViewEventArgs e)
		{
				// Open reads the clicked node from this Tag, both from the menu and from the
				// toolbar.
				this.contextMenuStrip.Tag = e.Node;
		}

		private void folderView_PopupContextMenu(object sender, PopupContextMenuEventArgs e)
		{
			// Cancelling suppresses the shell's own menu so this control's menu shows instead.
			e.Cancel = true;
			this.contextMenuStrip.Tag = e.Node;

			// The menu opens at the current mouse position, not at the node's bounds.
			contextMenuStrip.Show(Control.MousePosition);
		}

		private void folderView_DoubleClick(object sender, EventArgs e)
		{
			// The finally block restores the previous cursor even if opening the document throws.
			Cursor tempCursor = this.Cursor;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				string path = this.folderView.SelectedNode.Path;
				// Folders are not opened, so double-clicking one only expands it.
				if (File.Exists(path))
				{
					IDocumentWindow window = DockForm.Instance.OpenDocument(path);
					// A null window means nothing was opened, so there is nothing to mark as
					// opened in the project context.
					if (window != null)
						window.IsOpenedInProjectContext = true;
				}
			}
			finally
			{
				this.Cursor = tempCursor;
			}

			}
		private void openAndValidateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ValidateMetadata();
		}

		private void ctlProjectExplorer_Resize(object sender, EventArgs e)
		{
			// Centers the hint.
			this._lbProjectNotOpen.Left = (this.ClientSize.Width - this._lbProjectNotOpen.Width )/2;
			this._lbProjectNotOpen.Top = (this.ClientSize.Height - this._lbProjectNotOpen.Height) / 2;
		}

		private void ctlProjectExplorer_VisibleChanged(object sender, EventArgs e)
		{
			this.UpdateProjectRoot();
		}

		private void CurrentProject_PathChanged(object sender, EventArgs e)
		{
			this.UpdateProjectRoot();
		}

		/// <summary>
		/// Walks every node the FolderView returns through its first/next traversal and collects
		/// the checked ones. With AutoCheckChildren on, checking a folder also checks its children.
		/// </summary>
		private List<FOVTreeNode> GetSelectedNodes()
		{
			List<FOVTreeNode> nodes = new List<FOVTreeNode>();
			FOVTreeNode fovTreeNode = folderView.GetFirstNode();
			while (fovTreeNode != null)
			{
				if (fovTreeNode.Checked)
				{
					nodes.Add(fovTreeNode);
				}
				fovTreeNode = folderView.GetNextNode();
			}
			return nodes;
		}

		private List<Uri> GetSelectedNodesUrls(FOVTreeNode nodeUnderCursor)
		{
			// Checked boxes take precedence. The node under the cursor is used only when nothing
			// is checked.
			List<FOVTreeNode> selectedNodes = GetSelectedNodes();

			// If No Objects have checkboxes checked, then use object selected
			if (selectedNodes.Count == 0 && nodeUnderCursor != null)
			{
				selectedNodes.Add(nodeUnderCursor);
			}

			List<string> dirPaths = new List<string>();
			List<Uri> fileUris = new List<Uri>();
			foreach (FOVTreeNode fovTreeNode in selectedNodes)
			{
				// Each path is tried as a directory, then as a file, then as an absolute URI. A
				// path that is none of these is dropped silently.
				string filename = fovTreeNode.Path;
				if (Directory.Exists(filename))
				{
					dirPaths.Add(filename);
				}
				else if (System.IO.File.Exists(filename))
				{
					fileUris.Add(new Uri(filename));
				}
				else if (Uri.TryCreate(filename, UriKind.Absolute, out Uri uriResult))
				{
					fileUris.Add(uriResult);
				}
			}

			if (dirPaths.Count > 0)
			{
				// Once "don't ask again" is set, later calls reuse the stored
				// RecursivelyApplyTemplate answer without showing the dialog.
				if (!Settings.Default.DontAskForRecursivelyApplyTemplate) // ask for preference
				{
					using (RecursivelyApplyTemplateDialog dialog = new RecursivelyApplyTemplateDialog())
					{
						// Only DialogResult.Yes turns on recursion. Any other answer, including
						// closing the dialog, stores false.
						Settings.Default.RecursivelyApplyTemplate = dialog.ShowDialog() == DialogResult.Yes;
						Settings.Default.DontAskForRecursivelyApplyTemplate = dialog.DontAskAgainChecked;
					}
				}

				foreach (string directoryPath in dirPaths)
				{
					if (Settings.Default.RecursivelyApplyTemplate)
					{
						// Folder contents are appended after every directly selected file.
						fileUris.AddRange(RecursivelyGetFilenames(directoryPath));
					}
					else
					{
						// Only the top level is taken, with no extension filter, so files hidden
						// in the tree are still included.
						foreach (string filename in Directory.GetFiles(directoryPath))
						{
							fileUris.Add(new Uri(filename));
						}
					}
				}
			}

			// A checked folder's files can also be checked in the tree, so each is taken once.
			return fileUris.Distinct().ToList();
		}

		/// <summary>
		/// This runs lazily, but AddRange enumerates it at once. An access error shows a message
		/// and skips only what failed. If GetFiles succeeded, those files are still returned.
		/// </summary>
		private IEnumerable<Uri> RecursivelyGetFilenames(string directoryPath)
		{
			// A null array after the try block marks a listing that failed, so that part is
			// skipped instead of throwing.
			string[] fileNames = null;
			string[] dirNames = null;

			try
			{
				fileNames = Directory.GetFiles(directoryPath);
				dirNames = Directory.GetDirectories(directoryPath);
			}
			catch (UnauthorizedAccessException uae)
			{
				// Both catch blocks show the error under the same access-denied title. The
				// exception does not propagate, so the caller still gets a partial list.
				MessageBox.Show(uae.Message, EldaRen.Resources.Resource.AccessDeniedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, EldaRen.Resources.Resource.AccessDeniedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			if (fileNames != null)
			{
				foreach (string filename in fileNames)
				{
					yield return new Uri(filename);
				}
			}
			if (dirNames != null)
			{
				foreach (string directoryName in dirNames)
				{
					// Traversal is depth-first. A folder's own files come before the files of each
					// subfolder, in the order GetDirectories returns them.
					foreach (Uri uri in RecursivelyGetFilenames(directoryName))
					{
						yield return uri;
					}
				}
			}
		}

		/// <summary>
		/// Public entry point that uses the tree's current selection as the fallback when nothing
		/// is checked.
		/// </summary>
		public List<Uri> GetSelectedNodesUrls()
		{
			return GetSelectedNodesUrls(this.folderView.SelectedNode);
		}

		/// <summary>
		/// The add and remove accessors forward the handler to the inner tree, so subscribers hear
		/// when the tree itself gains focus, not this container.
		/// </summary>
		public event EventHandler TreeViewFocused
		{
			add { this.folderView.GotFocus += value; }
			remove { this.folderView.GotFocus -= value; }
		}

		internal void ValidateMetadata()
		{
			// This uses the tree's selected node as the fallback, not the last clicked node kept
			// in the menu Tag.
			List<Uri> selectedUrls = GetSelectedNodesUrls();
			// This is the same open call as in openToolStripMenuItem_Click, except that it passes
			// true where Open passes false. Opened windows are marked as opened in the project
			// context.
			DockForm.Instance.OpenDocuments(selectedUrls.ConvertAll<string>((uri) => uri.AbsoluteUri), true).ForEach(window => window.IsOpenedInProjectContext = true);
		}

		public void SetDefaultPath()
		{
			// Restores the root captured in the constructor before any project path was applied.
			this.folderView.RootFolder = this.DefaultRootPath;
		}

		private void Handle_ToolsProjectProperties_Action()
		{
			using (ProjectPropertiesForm dialog = new ProjectPropertiesForm())
			{
				dialog.ShowDialog(this);
			}
		}

		private void UpdateProjectRoot()
		{
			// PathChanged is hooked only while a project exists. With no project, the tree is
			// hidden and nothing is subscribed.
			if (ApplicationContext.CurrentProject != null)
			{
				// Remove before adding so the handler stays attached once, even though this method
				// runs on construction, initialization, visibility and project changes.
				ApplicationContext.CurrentProject.PathChanged -= new EventHandler(CurrentProject_PathChanged);
				ApplicationContext.CurrentProject.PathChanged += new EventHandler(CurrentProject_PathChanged);
				// Directory.Exists returns false for an empty, missing or inaccessible path. All
				// of these lead to the default-root branch.
				if (Directory.Exists(ApplicationContext.CurrentProject.Path))
				{
					_lbProjectNotOpen.Visible = false;
					folderView.Visible = true;
					this.folderView.RootFolder = ApplicationContext.CurrentProject.Path;
					return;
				}
				// The project exists but its folder is gone. The tree falls back to the default
				// root and visibility is left as it was.
				this.SetDefaultPath();
			}
			else
			{
				// The tree is hidden without changing its root, so the previous folder stays
				// loaded until a project is set again.
				folderView.Visible = false;
				_lbProjectNotOpen.Visible = true;
				return;
			}
		}

		#endregion Methods 

		public ActiproSoftware.UIStudio.Bar.BarManager barManager1;
		private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea3;
		private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea1;
		private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea4;
		private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea2;
		private IContainer components;
		private LogicNP.FolderViewControl.FolderView folderView;
		private ImageList imageList1;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripMenuItem applyTemplateToolStripMenuItem;
		private ToolStripMenuItem openAndValidateToolStripMenuItem;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem2;

		protected override void Dispose(bool disposing)
		{
			// The unsubscription runs whatever the value of disposing, because the static event
			// would otherwise still reference this instance.
			ApplicationContext.CurrentProjectChanged -= new EventHandler(ApplicationContext_CurrentProjectChanged);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand1 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Main", "Refresh", "Refresh", 2);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand2 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Main", "NewDocument", "New Document", 0);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand3 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Main", "NewFolder", "New Folder", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlProjectExplorer));
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand4 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Main", "Open", "Open", 3);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand5 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Main", "OpenandValidate", "Open and Validate", 4);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand6 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Main", "ChangeProjectFolder", "Change Project Folder", 6);
            ActiproSoftware.UIStudio.Bar.DockableToolBar dockableToolBar1 = new ActiproSoftware.UIStudio.Bar.DockableToolBar("ExplorerToolbar");
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink1 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand4);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink2 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand5);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink3 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand1);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink4 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand6);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink5 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand4);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink6 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand5);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink7 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand1);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink8 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand6);
            this.barManager1 = new ActiproSoftware.UIStudio.Bar.BarManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barDockArea1 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea2 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea3 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea4 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.folderView = new LogicNP.FolderViewControl.FolderView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAndValidateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._lbProjectNotOpen = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // barButtonCommand1
            // 
            barButtonCommand1.Text = "Refresh";
            barButtonCommand1.ToolTipText = "Refresh";
            // 
            // barButtonCommand2
            // 
            barButtonCommand2.Text = "New Document";
            barButtonCommand2.ToolTipText = "New Document";
            // 
            // barButtonCommand3
            // 
            barButtonCommand3.Image = ((System.Drawing.Image)(resources.GetObject("mainNewFolderBarButtonCommand.Image")));
            barButtonCommand3.Text = "New Folder";
            barButtonCommand3.ToolTipText = "New Folder";
            // 
            // barButtonCommand4
            // 
            barButtonCommand4.Text = "Open";
            barButtonCommand4.ToolTipText = "Open";
            // 
            // barButtonCommand5
            // 
            barButtonCommand5.Text = "Open and Validate";
            barButtonCommand5.ToolTipText = "Open and Validate";
            // 
            // barButtonCommand6
            // 
            barButtonCommand6.Text = "Change Project Folder";
            barButtonCommand6.ToolTipText = "Project Properties";
            // 
            // barManager1
            // 
            this.barManager1.Commands.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommand[] {
            barButtonCommand1,
            barButtonCommand2,
            barButtonCommand3,
            barButtonCommand4,
            barButtonCommand5,
            barButtonCommand6});
            dockableToolBar1.Active = true;
            dockableToolBar1.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CanDockHostBottom = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CanDockHostLeft = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CanDockHostRight = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CanDockHostTop = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CanDrag = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
            barButtonLink1,
            barButtonLink2,
            barButtonLink3,
            barButtonLink4});
            dockableToolBar1.DefaultCommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
            barButtonLink5,
            barButtonLink6,
            barButtonLink7,
            barButtonLink8});
            dockableToolBar1.DockedRow = 0;
            dockableToolBar1.HasOptionsButton = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.RequiresFullRow = true;
            this.barManager1.DockableToolBars.Add(dockableToolBar1);
            this.barManager1.HostContainerControl = this;
            this.barManager1.ImageList = this.imageList1;
            this.barManager1.CommandClick += new ActiproSoftware.UIStudio.Bar.BarCommandLinkEventHandler(this.barManager1_CommandClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "RM_New_Document.png");
            this.imageList1.Images.SetKeyName(1, "RM_NewFolder.png");
            this.imageList1.Images.SetKeyName(2, "RM_Refresh_Panel_Content.png");
            this.imageList1.Images.SetKeyName(3, "rm_file_open_document.png");
            this.imageList1.Images.SetKeyName(4, "rm_file_open_document_and_validate.png");
            this.imageList1.Images.SetKeyName(5, "rm_change_project_folder.png");
            this.imageList1.Images.SetKeyName(6, "rm_tools_manage_element_set.png");
            // 
            // barDockArea1
            // 
            this.barDockArea1.BarManager = this.barManager1;
            this.barDockArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockArea1.Location = new System.Drawing.Point(0, 25);
            this.barDockArea1.Name = "barDockArea1";
            this.barDockArea1.Size = new System.Drawing.Size(0, 677);
            this.barDockArea1.TabIndex = 2;
            this.barDockArea1.TabStop = false;
            // 
            // barDockArea2
            // 
            this.barDockArea2.BarManager = this.barManager1;
            this.barDockArea2.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockArea2.Location = new System.Drawing.Point(0, 0);
            this.barDockArea2.Name = "barDockArea2";
            this.barDockArea2.Size = new System.Drawing.Size(350, 25);
            this.barDockArea2.TabIndex = 3;
            this.barDockArea2.TabStop = false;
            // 
            // barDockArea3
            // 
            this.barDockArea3.BarManager = this.barManager1;
            this.barDockArea3.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockArea3.Location = new System.Drawing.Point(350, 25);
            this.barDockArea3.Name = "barDockArea3";
            this.barDockArea3.Size = new System.Drawing.Size(0, 677);
            this.barDockArea3.TabIndex = 4;
            this.barDockArea3.TabStop = false;
            // 
            // barDockArea4
            // 
            this.barDockArea4.BarManager = this.barManager1;
            this.barDockArea4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockArea4.Location = new System.Drawing.Point(0, 702);
            this.barDockArea4.Name = "barDockArea4";
            this.barDockArea4.Size = new System.Drawing.Size(350, 0);
            this.barDockArea4.TabIndex = 5;
            this.barDockArea4.TabStop = false;
            // 
            // folderView
            // 
            this.folderView.AllowDragDrop = false;
            this.folderView.AutoCheckChildren = true;
            this.folderView.ContextMenuStrip = this.contextMenuStrip;
            this.folderView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderView.Location = new System.Drawing.Point(0, 25);
            this.folderView.Name = "folderView";
            this.folderView.SelectionDelay = 400;
            this.folderView.ShowCheckBoxes = true;
            this.folderView.ShowFiles = true;
            this.folderView.ShowHiddenObjects = false;
            this.folderView.Size = new System.Drawing.Size(350, 677);
            this.folderView.StartingPIDL = ((LogicNP.FolderViewControl.PIDL)(resources.GetObject("folderView.StartingPIDL")));
            this.folderView.TabIndex = 6;
            this.folderView.Visible = false;
            this.folderView.NodeAdd += new LogicNP.FolderViewControl.NodeAddHandler(this.folderView_NodeAdd);
            this.folderView.PopupContextMenu += new LogicNP.FolderViewControl.PopupContextMenuEventHandler(this.folderView_PopupContextMenu);
            this.folderView.NodeClick += new LogicNP.FolderViewControl.FolderViewEventHandler(this.folderView_NodeClick);
            this.folderView.Initialize += new LogicNP.FolderViewControl.InitializeEventHandler(this.folderView_Initialize);
            this.folderView.DoubleClick += new System.EventHandler(this.folderView_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.openAndValidateToolStripMenuItem,
            this.toolStripMenuItem2,
            this.refreshToolStripMenuItem,
            this.applyTemplateToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(172, 98);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::EldaRen.Properties.Resources.rm_file_open_document;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openAndValidateToolStripMenuItem
            // 
            this.openAndValidateToolStripMenuItem.Image = global::EldaRen.Properties.Resources.rm_file_open_document_and_validate;
            this.openAndValidateToolStripMenuItem.Name = "openAndValidateToolStripMenuItem";
            this.openAndValidateToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.openAndValidateToolStripMenuItem.Text = "Open and &Validate";
            this.openAndValidateToolStripMenuItem.Click += new System.EventHandler(this.openAndValidateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(168, 6);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = global::EldaRen.Properties.Resources.RM_Refresh_Panel_Content;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // applyTemplateToolStripMenuItem
            // 
            this.applyTemplateToolStripMenuItem.Name = "applyTemplateToolStripMenuItem";
            this.applyTemplateToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.applyTemplateToolStripMenuItem.Text = "&Apply Template";
            this.applyTemplateToolStripMenuItem.Visible = false;
            this.applyTemplateToolStripMenuItem.Click += new System.EventHandler(this.applyTemplateToolStripMenuItem_Click);
            // 
            // _lbProjectNotOpen
            // 
            this._lbProjectNotOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._lbProjectNotOpen.AutoSize = true;
            this._lbProjectNotOpen.BackColor = System.Drawing.SystemColors.Window;
            this._lbProjectNotOpen.Location = new System.Drawing.Point(93, 148);
            this._lbProjectNotOpen.Name = "_lbProjectNotOpen";
            this._lbProjectNotOpen.Size = new System.Drawing.Size(164, 13);
            this._lbProjectNotOpen.TabIndex = 7;
            this._lbProjectNotOpen.Text = "<create or open project to begin>";
            // 
            // ctlProjectExplorer
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._lbProjectNotOpen);
            this.Controls.Add(this.folderView);
            this.Controls.Add(this.barDockArea3);
            this.Controls.Add(this.barDockArea1);
            this.Controls.Add(this.barDockArea4);
            this.Controls.Add(this.barDockArea2);
            this.Name = "ctlProjectExplorer";
            this.Size = new System.Drawing.Size(350, 702);
            this.VisibleChanged += new System.EventHandler(this.ctlProjectExplorer_VisibleChanged);
            this.Resize += new System.EventHandler(this.ctlProjectExplorer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu Refresh and the toolbar Refresh both reach the same tree refresh.
			this.Handle_Refresh_Action();
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
				Cursor tempCursor = this.Cursor;
				try
				{
					this.Cursor = Cursors.WaitCursor;
					// If the Tag is null or not a tree node, the as cast yields null, and only
					// checked nodes are opened.
					List<Uri> paths = GetSelectedNodesUrls(contextMenuStrip.Tag as FOVTreeNode);
					DockForm.Instance.OpenDocuments(paths.ConvertAll<string>((uri) => uri.AbsoluteUri), false).ForEach(window => window.IsOpenedInProjectContext = true);
				}
				finally
				{
					this.Cursor = tempCursor;
				}
		}

		public void Handle_Refresh_Action()
		{
			this.folderView.RefreshView();
		}

		/// <summary>
		/// Set once in the constructor from the designer's root folder and read back by
		/// SetDefaultPath.
		/// </summary>
		public string DefaultRootPath { get; set;}

		/// <summary>
		/// Shown in place of the tree when no project is open, and kept centered by the Resize
		/// handler.
		/// </summary>
		Label _lbProjectNotOpen;
	}
}
