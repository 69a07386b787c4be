namespace EldaRen
{
	partial class BatchDocumentWindow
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
			this.metadataGrid = new EldaRen.Controls.ctlMetadataGrid();
			this.SuspendLayout();
			// 
			// metadataGrid
			// 
			this.metadataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metadataGrid.Name = "metadataGrid";
			this.metadataGrid.TabIndex = 0;
			// 
			// BatchDocumentWindow
			// 
			this.Controls.Add(this.metadataGrid);
			this.Name = "BatchDocumentWindow";
			this.Size = new System.Drawing.Size(640, 480);
			this.ResumeLayout(false);
		}

		#endregion

		private EldaRen.Controls.ctlMetadataGrid metadataGrid;
	}
}
