/*
 * Shows an options dialog in which a tree of categories picks the settings page that fills the
 * right-hand panel. Every selection, whether made in code or by clicking, goes through
 * SelectedCategory. That property swaps in the category's page and keeps the tree selection in
 * step. Pages are built on first use from a name-to-type table, loaded once, and cached for the
 * dialog's life. OK tells every built page to save, while closing with Cancel tells them to save
 * only their non-cancellable changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using EldaRen.Controls.OptionsPages;
using EldaRen.Controls.OptionsPages.CollaborationServer;
using EldaRen.Properties;

namespace EldaRen
{
	public class OptionsForm : Form
	{
		private Button buttonCancel;
		private Button buttonOk;
		private TreeView treeViewOptionsGroup;
		private Panel panelOptionsHolder;
		private Label labelLine;

		private string _selectedCategory = "";

		public OptionsForm()
		{
            InitializeComponent();
            // The nodes are copied into a list first, because removing from the collection being
            // enumerated would break the loop. These two tags have no page type in
            // CategoryPanelTypes, so selecting them would throw.
            foreach (TreeNode node in new List<TreeNode>(this.treeViewOptionsGroup.Nodes.Cast<TreeNode>()))
            {
                if ("FTP Servers".Equals(node.Tag))
                    this.treeViewOptionsGroup.Nodes.Remove(node);
                if ("SharePoint Servers".Equals(node.Tag))
                    this.treeViewOptionsGroup.Nodes.Remove(node);
            }
			// The field starts as an empty string, so this loads the General page and then selects
			// its tree node.
			SelectedCategory = "General";
		}

		public string SelectedCategory
		{
			get
			{
				return _selectedCategory;
			}

			set
			{
				// Selecting the node below raises AfterSelect, which sets this property again.
				// This equality check and the tag check below stop that from looping.
				if (_selectedCategory != value)
				{
					_selectedCategory = value;
					OnSelectedCategoryChanged();
				}

				// Update the selected tree node
				if ((treeViewOptionsGroup.SelectedNode == null) || (!_selectedCategory.Equals(treeViewOptionsGroup.SelectedNode.Tag)))
				{
					SetSelectedCategoryNode(_selectedCategory);
				}
			}
		}

		void SetSelectedCategoryNode(string category)
		{
			// The search is depth-first over the whole tree, so nested categories such as
			// Confirmations under General are found. If no tag matches, the selection is left as
			// it was.
			foreach (TreeNode node in treeViewOptionsGroup.Nodes)
			{
				if (SetSelectedCategoryNodeImpl(node, category))
				{
					break;
				}
			}
		}

		bool SetSelectedCategoryNodeImpl(TreeNode node, string category)
		{
			if (category.Equals(node.Tag))
			{
				// We found it
				node.TreeView.SelectedNode = node;
				return true;
			}
			else
			{
				// Search children
				foreach (TreeNode childNode in node.Nodes)
				{
					if (SetSelectedCategoryNodeImpl(childNode, category))
					{
						return true;
					}
				}
				return false;
			}
		}

		void OnSelectedCategoryChanged()
		{
			// This only detaches the old page; it stays in CategoryPanels with its edits, ready to
			// be shown again.
			panelOptionsHolder.Controls.Clear();
			Control categoryControl = GetCategoryPanel(SelectedCategory);
			panelOptionsHolder.Controls.Add(categoryControl);
		}

		Dictionary<string, Type> _categoryPanelTypes = null;

		Dictionary<string, Type> CategoryPanelTypes
		{
			get
			{
				if (_categoryPanelTypes == null)
				{
					_categoryPanelTypes = new Dictionary<string,Type>();
					_categoryPanelTypes.Add("General", typeof(GeneralOptions));
					_categoryPanelTypes.Add("Grid Editor", typeof(GridEditorOptions));
					_categoryPanelTypes.Add("Confirmations", typeof(ConfirmationOptions));
					_categoryPanelTypes.Add("Collaboration Servers", typeof(CollaborationServerOptions));
				}
				return _categoryPanelTypes;
			}
		}

		Dictionary<string, OptionsPageBase> _categoryPanels = new Dictionary<string, OptionsPageBase>();

		Dictionary<string, OptionsPageBase> CategoryPanels
		{
			get
			{
				return _categoryPanels;
			}
		}

		OptionsPageBase GetCategoryPanel(string categoryName)
		{
			OptionsPageBase categoryControl = null;
			// Because of this cache, LoadSettings runs once per category per dialog, and switching
			// back shows the same page instance.
			if (!CategoryPanels.TryGetValue(categoryName, out categoryControl))
			{
				Type type = null;
				if (!(CategoryPanelTypes.TryGetValue(categoryName, out type)))
				{
					throw new InvalidOperationException("Unable to find user control for options category \"" + categoryName + "\"");
				}
				// Attempt to instantiate it
				System.Reflection.ConstructorInfo ctor = type.GetConstructor(Type.EmptyTypes);
				// Each mapped type needs a public parameterless constructor.
				categoryControl = (OptionsPageBase)ctor.Invoke(null);
				// Cache it
				CategoryPanels.Add(categoryName, categoryControl);

				// Give it a chance to load its initial settings
				categoryControl.LoadSettings();
			}
			return categoryControl;
		}

		private void treeViewOptionsGroup_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SelectedCategory = e.Node.Tag.ToString();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Trace.WriteLine("buttonOk_Click");

			// Go through the panels and give them a chance to save settings
			foreach (OptionsPageBase panel in CategoryPanels.Values)
			{
				// Only pages the user opened, plus General, are in the cache, so categories never
				// visited save nothing.
				panel.SaveSettings();
			}

			DialogResult = DialogResult.OK;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			// The Cancel button and the Escape key both set this result.
			if (DialogResult == DialogResult.Cancel)
			{
				// Go through the panels and have them save anything which shouldn't be cancellable
				foreach (OptionsPageBase panel in CategoryPanels.Values)
				{
					panel.SaveNonCancellableSettingsChanges();
				}
			}
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Confirmations");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("General", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Grid Editor");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Collaboration Servers");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("FTP Servers");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("SharePoint Servers");
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.treeViewOptionsGroup = new System.Windows.Forms.TreeView();
            this.panelOptionsHolder = new System.Windows.Forms.Panel();
            this.labelLine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(646, 363);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(565, 363);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // treeViewOptionsGroup
            // 
            this.treeViewOptionsGroup.Location = new System.Drawing.Point(12, 12);
            this.treeViewOptionsGroup.Name = "treeViewOptionsGroup";
            treeNode1.Name = "nodeConfirmations";
            treeNode1.Tag = "Confirmations";
            treeNode1.Text = "Confirmations";
            treeNode2.Name = "nodeGeneralOptions";
            treeNode2.Tag = "General";
            treeNode2.Text = "General";
            treeNode3.Name = "nodeGridEditor";
            treeNode3.Tag = "Grid Editor";
            treeNode3.Text = "Grid Editor";
            treeNode4.Name = "nodeCollaborationServer";
            treeNode4.Tag = "Collaboration Servers";
            treeNode4.Text = "Collaboration Servers";
            treeNode5.Name = "nodeFtpServers";
            treeNode5.Tag = "FTP Servers";
            treeNode5.Text = "FTP Servers";
            treeNode6.Name = "nodeSharepointServers";
            treeNode6.Tag = "SharePoint Servers";
            treeNode6.Text = "SharePoint Servers";
            this.treeViewOptionsGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            this.treeViewOptionsGroup.Size = new System.Drawing.Size(240, 345);
            this.treeViewOptionsGroup.TabIndex = 0;
            this.treeViewOptionsGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewOptionsGroup_AfterSelect);
            // 
            // panelOptionsHolder
            // 
            this.panelOptionsHolder.Location = new System.Drawing.Point(258, 12);
            this.panelOptionsHolder.Name = "panelOptionsHolder";
            this.panelOptionsHolder.Size = new System.Drawing.Size(463, 341);
            this.panelOptionsHolder.TabIndex = 1;
            // 
            // labelLine
            // 
            this.labelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLine.Location = new System.Drawing.Point(258, 356);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(463, 1);
            this.labelLine.TabIndex = 4;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(733, 398);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.panelOptionsHolder);
            this.Controls.Add(this.treeViewOptionsGroup);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);

		}

		#endregion
	}
}
