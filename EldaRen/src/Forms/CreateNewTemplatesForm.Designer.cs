namespace EldaRen.Forms
{
	partial class CreateNewTemplatesForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTemplates = new System.Windows.Forms.Label();
			this.listViewDocumentTypes = new System.Windows.Forms.ListView();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderExtensions = new System.Windows.Forms.ColumnHeader();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTemplates
			// 
			this.labelTemplates.AutoSize = true;
			this.labelTemplates.Location = new System.Drawing.Point(12, 9);
			this.labelTemplates.Name = "labelTemplates";
			this.labelTemplates.Size = new System.Drawing.Size(112, 13);
			this.labelTemplates.TabIndex = 0;
			this.labelTemplates.Text = "Select a document type:";
			// 
			// listViewDocumentTypes
			// 
			this.listViewDocumentTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewDocumentTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderType,
			this.columnHeaderExtensions});
			this.listViewDocumentTypes.FullRowSelect = true;
			this.listViewDocumentTypes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewDocumentTypes.HideSelection = false;
			this.listViewDocumentTypes.Location = new System.Drawing.Point(12, 28);
			this.listViewDocumentTypes.MultiSelect = false;
			this.listViewDocumentTypes.Name = "listViewDocumentTypes";
			this.listViewDocumentTypes.Size = new System.Drawing.Size(410, 200);
			this.listViewDocumentTypes.TabIndex = 1;
			this.listViewDocumentTypes.UseCompatibleStateImageBehavior = false;
			this.listViewDocumentTypes.View = System.Windows.Forms.View.Details;
			this.listViewDocumentTypes.ItemActivate += new System.EventHandler(this.listViewDocumentTypes_ItemActivate);
			this.listViewDocumentTypes.SelectedIndexChanged += new System.EventHandler(this.listViewDocumentTypes_SelectedIndexChanged);
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Document type";
			this.columnHeaderType.Width = 220;
			// 
			// columnHeaderExtensions
			// 
			this.columnHeaderExtensions.Text = "Extensions";
			this.columnHeaderExtensions.Width = 180;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(266, 238);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(347, 238);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// CreateNewTemplatesForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 273);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.listViewDocumentTypes);
			this.Controls.Add(this.labelTemplates);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateNewTemplatesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Document";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelTemplates;
		private System.Windows.Forms.ListView listViewDocumentTypes;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderExtensions;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
	}
}
