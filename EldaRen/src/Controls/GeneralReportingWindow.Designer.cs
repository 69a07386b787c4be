namespace EldaRen.Controls
{
	partial class GeneralReportingWindow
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
			this._txtLog = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// _txtLog
			// 
			this._txtLog.BackColor = System.Drawing.SystemColors.Window;
			this._txtLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this._txtLog.Font = new System.Drawing.Font("Courier New", 8.25F);
			this._txtLog.HideSelection = false;
			this._txtLog.Location = new System.Drawing.Point(0, 0);
			this._txtLog.MaxLength = 0;
			this._txtLog.Multiline = true;
			this._txtLog.Name = "_txtLog";
			this._txtLog.ReadOnly = true;
			this._txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this._txtLog.Size = new System.Drawing.Size(400, 200);
			this._txtLog.TabIndex = 0;
			this._txtLog.WordWrap = false;
			// 
			// GeneralReportingWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._txtLog);
			this.Name = "GeneralReportingWindow";
			this.Size = new System.Drawing.Size(400, 200);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox _txtLog;
	}
}
