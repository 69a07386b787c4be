namespace EldaRen
{
	partial class HtmlDocumentWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.metadataGrid = new EldaRen.Controls.ctlMetadataGrid();
			this.codeSplitContainer = new System.Windows.Forms.SplitContainer();
			this.syntaxEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer.Panel1.Controls.Add(this.metadataGrid);
			this.splitContainer.Panel2.Controls.Add(this.codeSplitContainer);
			this.splitContainer.Panel2Collapsed = true;
			this.splitContainer.Size = new System.Drawing.Size(640, 480);
			this.splitContainer.SplitterDistance = 240;
			this.splitContainer.TabIndex = 0;
			// 
			// metadataGrid
			// 
			this.metadataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metadataGrid.Name = "metadataGrid";
			this.metadataGrid.TabIndex = 0;
			// 
			// codeSplitContainer
			// 
			this.codeSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.codeSplitContainer.Name = "codeSplitContainer";
			this.codeSplitContainer.Panel1.Controls.Add(this.syntaxEditor);
			this.codeSplitContainer.Panel2.Controls.Add(this.webBrowser);
			this.codeSplitContainer.Size = new System.Drawing.Size(640, 236);
			this.codeSplitContainer.SplitterDistance = 320;
			this.codeSplitContainer.TabIndex = 0;
			// 
			// syntaxEditor
			// 
			this.syntaxEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.syntaxEditor.Name = "syntaxEditor";
			this.syntaxEditor.TabIndex = 0;
			this.syntaxEditor.DocumentTextChanged += new System.EventHandler(this.syntaxEditor_DocumentTextChanged);
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.ScriptErrorsSuppressed = true;
			this.webBrowser.TabIndex = 0;
			// 
			// HtmlDocumentWindow
			// 
			this.Controls.Add(this.splitContainer);
			this.Name = "HtmlDocumentWindow";
			this.Size = new System.Drawing.Size(640, 480);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.SplitContainer splitContainer;
		private EldaRen.Controls.ctlMetadataGrid metadataGrid;
		private System.Windows.Forms.SplitContainer codeSplitContainer;
		private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor;
		private System.Windows.Forms.WebBrowser webBrowser;
	}
}
