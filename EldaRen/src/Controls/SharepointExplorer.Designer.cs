namespace EldaRen.Controls
{
	partial class SharepointExplorer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._lbNotAvailable = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _lbNotAvailable
			// 
			this._lbNotAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbNotAvailable.Location = new System.Drawing.Point(0, 0);
			this._lbNotAvailable.Name = "_lbNotAvailable";
			this._lbNotAvailable.Padding = new System.Windows.Forms.Padding(6);
			this._lbNotAvailable.Size = new System.Drawing.Size(213, 100);
			this._lbNotAvailable.TabIndex = 0;
			this._lbNotAvailable.Text = "SharePoint browsing is not available in this edition of EldaRen.";
			this._lbNotAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SharepointExplorer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._lbNotAvailable);
			this.Name = "SharepointExplorer";
			this.Size = new System.Drawing.Size(213, 100);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label _lbNotAvailable;
	}
}
