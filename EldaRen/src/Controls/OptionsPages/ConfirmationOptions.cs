/*
 * This options page has two check boxes that edit the confirmation settings for recursively
 * applying templates in the Project Explorer and the FTP Explorer. LoadSettings fills the boxes
 * from Settings.Default and SaveSettings writes them back, each after calling the base class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EldaRen.Properties;

namespace EldaRen.Controls.OptionsPages
{
    public class ConfirmationOptions : OptionsPageBase
    {
        private CheckBox checkBoxAskToResursivelyOpenFolder;
        private CheckBox checkBoxAskToResursivelyOpenFtpFolder;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer components were added, so the check avoids
            // calling Dispose on null.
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
            this.checkBoxAskToResursivelyOpenFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxAskToResursivelyOpenFtpFolder = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxAskToResursivelyOpenFolder
            // 
            this.checkBoxAskToResursivelyOpenFolder.AutoSize = true;
            this.checkBoxAskToResursivelyOpenFolder.Location = new System.Drawing.Point(3, 3);
            this.checkBoxAskToResursivelyOpenFolder.Name = "checkBoxAskToResursivelyOpenFolder";
            this.checkBoxAskToResursivelyOpenFolder.Size = new System.Drawing.Size(234, 17);
            this.checkBoxAskToResursivelyOpenFolder.TabIndex = 0;
            this.checkBoxAskToResursivelyOpenFolder.Text = "Ask when opening Folder in Project Explorer";
            this.checkBoxAskToResursivelyOpenFolder.UseVisualStyleBackColor = true;
            // 
            // checkBoxAskToResursivelyOpenFtpFolder
            // 
            this.checkBoxAskToResursivelyOpenFtpFolder.AutoSize = true;
            this.checkBoxAskToResursivelyOpenFtpFolder.Location = new System.Drawing.Point(3, 26);
            this.checkBoxAskToResursivelyOpenFtpFolder.Name = "checkBoxAskToResursivelyOpenFtpFolder";
            this.checkBoxAskToResursivelyOpenFtpFolder.Size = new System.Drawing.Size(221, 17);
            this.checkBoxAskToResursivelyOpenFtpFolder.TabIndex = 1;
            this.checkBoxAskToResursivelyOpenFtpFolder.Text = "Ask when opening Folder in FTP Explorer";
            this.checkBoxAskToResursivelyOpenFtpFolder.UseVisualStyleBackColor = true;
            // 
            // ConfirmationOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.checkBoxAskToResursivelyOpenFtpFolder);
            this.Controls.Add(this.checkBoxAskToResursivelyOpenFolder);
            this.Name = "ConfirmationOptions";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public ConfirmationOptions() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public override void LoadSettings()
        {
            base.LoadSettings();
            // The stored flags mean "don't ask", so they are inverted. For example, a false
            // DontAskForRecursivelyApplyTemplate shows a ticked box.
            checkBoxAskToResursivelyOpenFolder.Checked = !Settings.Default.DontAskForRecursivelyApplyTemplate;
            checkBoxAskToResursivelyOpenFtpFolder.Checked = !Settings.Default.DontAskForRecursivelyApplyTemplateFtp;
        }

        public override void SaveSettings()
        {
            base.SaveSettings();
            // This inverts back, so ticking a box stores false and the program asks again.
            Settings.Default.DontAskForRecursivelyApplyTemplate = !checkBoxAskToResursivelyOpenFolder.Checked;
            Settings.Default.DontAskForRecursivelyApplyTemplateFtp = !checkBoxAskToResursivelyOpenFtpFolder.Checked;
        }
    }
}
