/*
 * Provides a Windows Forms options page for general application settings: the default HTML view,
 * the extensions for preview and for the project explorer, the startup wizard, element
 * case-sensitivity checks and the interface language. The constructor builds the controls and then
 * binds the language combo to a fixed list of cultures. LoadSettings copies values from
 * Properties.Settings.Default into the controls. SaveSettings writes them back, normalizing both
 * extension lists, and each method ends by calling the base class. The constructor must run before
 * LoadSettings, because LoadSettings casts the combo's DataSource to a culture array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using EldaRen.Controls.OptionsPages;

namespace EldaRen.Controls.OptionsPages
{
    /// <summary>
    /// One options page whose controls map one-to-one onto entries of Properties.Settings.Default,
    /// except the labels and group boxes.
    /// </summary>
    public class GeneralOptions : OptionsPageBase
    {
        #region Controls

        private CheckBox _cbCaseSensitiveHtmlDocs;
        private CheckBox _cbCaseSensitiveNonHtmlDocs;
        private GroupBox _gbSensitiveWay;
        private GroupBox _gbGeneralOptions;
        private Label labelDefaultView;
        private ComboBox comboBoxDefaultViewForHTML;
        private CheckBox checkBoxShowNewProjectWizardOnStartup;
        private GroupBox groupBoxLocalization;
        private ComboBox comboBoxInterfaceLanguage;
        private Label labelInterfaceLanguage;
        private Label labelInterfaceLanguageRestartWarning;
        private FlowLayoutPanel flowLayoutPanel;
        private Label labelPreviewForExtensions;
        private TextBox textBoxExtensionsToSupportPreview;
        /// <summary>
        /// No shown code assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private Label lblExtensionsProjectExplorer;
        private TextBox txtProjectExplorerExtensions;

        #endregion

        public GeneralOptions()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets properties on the combo that
            // InitializeComponent creates.
            DataBindInterfaceLanguageCombo();
        }

        private void DataBindInterfaceLanguageCombo()
        {
            // These two cultures are the only languages offered; their Name values, "en-CA" and
            // "fr-CA", are what SaveSettings stores and LoadSettings matches.
            CultureInfo[] cultures = new CultureInfo[]
            {
                CultureInfo.GetCultureInfo("en-CA"),
                CultureInfo.GetCultureInfo("fr-CA"),
            };

            // These two lines override the designer's DisplayMember of "Name" so the list shows
            // readable names while the value stays the culture code.
            comboBoxInterfaceLanguage.DisplayMember = "DisplayName";
            comboBoxInterfaceLanguage.ValueMember = "Name";

            // DataSource is assigned last so the member names are in place before items are bound;
            // binding first makes a bound combo raise SelectedIndexChanged with its first item.
            comboBoxInterfaceLanguage.DataSource = cultures;
        }

        #region Load/Save Settings

        /// <summary>
        /// Pushes the stored settings into the controls; the base call comes after every control is
        /// filled.
        /// </summary>
        public override void LoadSettings()
        {
            checkBoxShowNewProjectWizardOnStartup.Checked = Properties.
                Settings.Default.ShowNewProjectWizardOnStartup;

            // SelectedItem matches by string equality against the four designer items; any other
            // stored text leaves the previous selection unchanged.
            comboBoxDefaultViewForHTML.SelectedItem = Properties.Settings.Default.DefaultModeForSingleDocumentWindow;

            _cbCaseSensitiveHtmlDocs.Checked = Properties.Settings.Default.CaseSensitiveHtmlDocs;

            _cbCaseSensitiveNonHtmlDocs.Checked =
                Properties.Settings.Default.CaseSensitiveNonHtmlDocs;

            // A stored value matching neither bound culture name leaves the previous selection in
            // place rather than failing (Mono binds the combo at once, and an unknown value would
            // clear its selection).
            if (Array.Exists((CultureInfo[])comboBoxInterfaceLanguage.DataSource, culture => culture.Name == Properties.Settings.Default.InterfaceLanguage))
                comboBoxInterfaceLanguage.SelectedValue =
                    Properties.Settings.Default.InterfaceLanguage;

            // Shown as stored, which after a save is a single-space-separated list.
            textBoxExtensionsToSupportPreview.Text =
                Properties.Settings.Default.ExtensionsToSupportPreview;

            txtProjectExplorerExtensions.Text =
                Properties.Settings.Default.ExtensionsToDisplayInProjectExplorer;

            base.LoadSettings();
        }

        /// <summary>
        /// Copies control state back into Properties.Settings.Default; the base call runs only
        /// after every setting is assigned.
        /// </summary>
        public override void SaveSettings()
        {
            Properties.Settings.Default.ShowNewProjectWizardOnStartup = checkBoxShowNewProjectWizardOnStartup.Checked;

            // SelectedItem is one of the four designer strings, so the stored mode is always one
            // of them when an item is selected.
            Properties.Settings.Default.DefaultModeForSingleDocumentWindow =
                comboBoxDefaultViewForHTML.SelectedItem.ToString();

            Properties.Settings.Default.CaseSensitiveHtmlDocs = _cbCaseSensitiveHtmlDocs.Checked;

            Properties.Settings.Default.CaseSensitiveNonHtmlDocs =
                _cbCaseSensitiveNonHtmlDocs.Checked;

            // Stores the culture code, for example "fr-CA", not the display name, because
            // ValueMember is "Name".
            Properties.Settings.Default.InterfaceLanguage =
                comboBoxInterfaceLanguage.SelectedValue.ToString();

            // Commas, semicolons, tabs and runs of spaces all become one space; an empty box is
            // stored as an empty string.
            Properties.Settings.Default.ExtensionsToSupportPreview = string.Join(" ",
                textBoxExtensionsToSupportPreview.Text.Split(new char[] { ',', ' ', ';', '\t' },
                StringSplitOptions.RemoveEmptyEntries));

            // Same normalization as the preview list; for example, ".html, .htm;;.css" is split
            // into three entries and joined as ".html .htm .css".
            Properties.Settings.Default.ExtensionsToDisplayInProjectExplorer = string.Join(" ",
                txtProjectExplorerExtensions.Text.Split(new char[] { ',', ' ', ';', '\t' },
                StringSplitOptions.RemoveEmptyEntries));

            base.SaveSettings();
        }

        #endregion

        /// <summary>
        /// Wired in InitializeComponent, so it also runs when DataSource is assigned and when
        /// LoadSettings sets SelectedValue, not only on user choice.
        /// </summary>
        private void comboBoxInterfaceLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares with the saved setting, not the loaded value, so the warning hides again
            // when the user returns to the saved language.
            labelInterfaceLanguageRestartWarning.Visible =
                Properties.Settings.Default.InterfaceLanguage !=
                comboBoxInterfaceLanguage.SelectedValue.ToString();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._cbCaseSensitiveHtmlDocs = new System.Windows.Forms.CheckBox();
            this._cbCaseSensitiveNonHtmlDocs = new System.Windows.Forms.CheckBox();
            this._gbSensitiveWay = new System.Windows.Forms.GroupBox();
            this._gbGeneralOptions = new System.Windows.Forms.GroupBox();
            this.textBoxExtensionsToSupportPreview = new System.Windows.Forms.TextBox();
            this.labelPreviewForExtensions = new System.Windows.Forms.Label();
            this.comboBoxDefaultViewForHTML = new System.Windows.Forms.ComboBox();
            this.labelDefaultView = new System.Windows.Forms.Label();
            this.checkBoxShowNewProjectWizardOnStartup = new System.Windows.Forms.CheckBox();
            this.groupBoxLocalization = new System.Windows.Forms.GroupBox();
            this.labelInterfaceLanguageRestartWarning = new System.Windows.Forms.Label();
            this.comboBoxInterfaceLanguage = new System.Windows.Forms.ComboBox();
            this.labelInterfaceLanguage = new System.Windows.Forms.Label();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.txtProjectExplorerExtensions = new System.Windows.Forms.TextBox();
            this.lblExtensionsProjectExplorer = new System.Windows.Forms.Label();
            this._gbSensitiveWay.SuspendLayout();
            this._gbGeneralOptions.SuspendLayout();
            this.groupBoxLocalization.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cbCaseSensitiveHtmlDocs
            // 
            this._cbCaseSensitiveHtmlDocs.AutoSize = true;
            this._cbCaseSensitiveHtmlDocs.Location = new System.Drawing.Point(9, 19);
            this._cbCaseSensitiveHtmlDocs.Name = "_cbCaseSensitiveHtmlDocs";
            this._cbCaseSensitiveHtmlDocs.Size = new System.Drawing.Size(111, 17);
            this._cbCaseSensitiveHtmlDocs.TabIndex = 5;
            this._cbCaseSensitiveHtmlDocs.Text = "HTML documents";
            this._cbCaseSensitiveHtmlDocs.UseVisualStyleBackColor = true;
            // 
            // _cbCaseSensitiveNonHtmlDocs
            // 
            this._cbCaseSensitiveNonHtmlDocs.AutoSize = true;
            this._cbCaseSensitiveNonHtmlDocs.Location = new System.Drawing.Point(9, 42);
            this._cbCaseSensitiveNonHtmlDocs.Name = "_cbCaseSensitiveNonHtmlDocs";
            this._cbCaseSensitiveNonHtmlDocs.Size = new System.Drawing.Size(194, 17);
            this._cbCaseSensitiveNonHtmlDocs.TabIndex = 6;
            this._cbCaseSensitiveNonHtmlDocs.Text = "All documents excluding HTML files";
            this._cbCaseSensitiveNonHtmlDocs.UseVisualStyleBackColor = true;
            // 
            // _gbSensitiveWay
            // 
            this._gbSensitiveWay.AutoSize = true;
            this._gbSensitiveWay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gbSensitiveWay.Controls.Add(this._cbCaseSensitiveHtmlDocs);
            this._gbSensitiveWay.Controls.Add(this._cbCaseSensitiveNonHtmlDocs);
            this._gbSensitiveWay.Location = new System.Drawing.Point(3, 166);
            this._gbSensitiveWay.MinimumSize = new System.Drawing.Size(457, 0);
            this._gbSensitiveWay.Name = "_gbSensitiveWay";
            this._gbSensitiveWay.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this._gbSensitiveWay.Size = new System.Drawing.Size(457, 75);
            this._gbSensitiveWay.TabIndex = 7;
            this._gbSensitiveWay.TabStop = false;
            this._gbSensitiveWay.Text = "Element Case Sensitivity Compliance Verification";
            // 
            // _gbGeneralOptions
            // 
            this._gbGeneralOptions.AutoSize = true;
            this._gbGeneralOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gbGeneralOptions.Controls.Add(this.lblExtensionsProjectExplorer);
            this._gbGeneralOptions.Controls.Add(this.txtProjectExplorerExtensions);
            this._gbGeneralOptions.Controls.Add(this.textBoxExtensionsToSupportPreview);
            this._gbGeneralOptions.Controls.Add(this.labelPreviewForExtensions);
            this._gbGeneralOptions.Controls.Add(this.comboBoxDefaultViewForHTML);
            this._gbGeneralOptions.Controls.Add(this.labelDefaultView);
            this._gbGeneralOptions.Controls.Add(this.checkBoxShowNewProjectWizardOnStartup);
            this._gbGeneralOptions.Location = new System.Drawing.Point(3, 3);
            this._gbGeneralOptions.MinimumSize = new System.Drawing.Size(457, 0);
            this._gbGeneralOptions.Name = "_gbGeneralOptions";
            this._gbGeneralOptions.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this._gbGeneralOptions.Size = new System.Drawing.Size(457, 157);
            this._gbGeneralOptions.TabIndex = 8;
            this._gbGeneralOptions.TabStop = false;
            this._gbGeneralOptions.Text = "General Options";
            // 
            // textBoxExtensionsToSupportPreview
            // 
            this.textBoxExtensionsToSupportPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExtensionsToSupportPreview.Location = new System.Drawing.Point(8, 62);
            this.textBoxExtensionsToSupportPreview.Name = "textBoxExtensionsToSupportPreview";
            this.textBoxExtensionsToSupportPreview.Size = new System.Drawing.Size(443, 20);
            this.textBoxExtensionsToSupportPreview.TabIndex = 7;
            // 
            // labelPreviewForExtensions
            // 
            this.labelPreviewForExtensions.AutoSize = true;
            this.labelPreviewForExtensions.Location = new System.Drawing.Point(6, 45);
            this.labelPreviewForExtensions.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelPreviewForExtensions.Name = "labelPreviewForExtensions";
            this.labelPreviewForExtensions.Size = new System.Drawing.Size(257, 13);
            this.labelPreviewForExtensions.TabIndex = 6;
            this.labelPreviewForExtensions.Text = "Enable Preview for files with the following extensions:";
            // 
            // comboBoxDefaultViewForHTML
            // 
            this.comboBoxDefaultViewForHTML.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefaultViewForHTML.FormattingEnabled = true;
            this.comboBoxDefaultViewForHTML.Items.AddRange(new object[] { "Preview", "Code", "Split", "Full" });
            this.comboBoxDefaultViewForHTML.Location = new System.Drawing.Point(187, 21);
            this.comboBoxDefaultViewForHTML.Name = "comboBoxDefaultViewForHTML";
            this.comboBoxDefaultViewForHTML.Size = new System.Drawing.Size(130, 21);
            this.comboBoxDefaultViewForHTML.TabIndex = 4;
            // 
            // labelDefaultView
            // 
            this.labelDefaultView.AutoSize = true;
            this.labelDefaultView.Location = new System.Drawing.Point(6, 24);
            this.labelDefaultView.Name = "labelDefaultView";
            this.labelDefaultView.Size = new System.Drawing.Size(175, 13);
            this.labelDefaultView.TabIndex = 5;
            this.labelDefaultView.Text = "Default View for HTML Documents:";
            // 
            // checkBoxShowNewProjectWizardOnStartup
            // 
            this.checkBoxShowNewProjectWizardOnStartup.AutoSize = true;
            this.checkBoxShowNewProjectWizardOnStartup.Location = new System.Drawing.Point(9, 127);
            this.checkBoxShowNewProjectWizardOnStartup.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.checkBoxShowNewProjectWizardOnStartup.Name = "checkBoxShowNewProjectWizardOnStartup";
            this.checkBoxShowNewProjectWizardOnStartup.Size = new System.Drawing.Size(200, 17);
            this.checkBoxShowNewProjectWizardOnStartup.TabIndex = 3;
            this.checkBoxShowNewProjectWizardOnStartup.Text = "Show New Project Wizard on startup";
            this.checkBoxShowNewProjectWizardOnStartup.UseVisualStyleBackColor = true;
            // 
            // groupBoxLocalization
            // 
            this.groupBoxLocalization.AutoSize = true;
            this.groupBoxLocalization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxLocalization.Controls.Add(this.labelInterfaceLanguageRestartWarning);
            this.groupBoxLocalization.Controls.Add(this.comboBoxInterfaceLanguage);
            this.groupBoxLocalization.Controls.Add(this.labelInterfaceLanguage);
            this.groupBoxLocalization.Location = new System.Drawing.Point(3, 247);
            this.groupBoxLocalization.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.groupBoxLocalization.MinimumSize = new System.Drawing.Size(457, 0);
            this.groupBoxLocalization.Name = "groupBoxLocalization";
            this.groupBoxLocalization.Size = new System.Drawing.Size(457, 74);
            this.groupBoxLocalization.TabIndex = 9;
            this.groupBoxLocalization.TabStop = false;
            this.groupBoxLocalization.Text = "Localization";
            // 
            // labelInterfaceLanguageRestartWarning
            // 
            this.labelInterfaceLanguageRestartWarning.AutoSize = true;
            this.labelInterfaceLanguageRestartWarning.Location = new System.Drawing.Point(6, 45);
            this.labelInterfaceLanguageRestartWarning.Name = "labelInterfaceLanguageRestartWarning";
            this.labelInterfaceLanguageRestartWarning.Size = new System.Drawing.Size(299, 13);
            this.labelInterfaceLanguageRestartWarning.TabIndex = 6;
            this.labelInterfaceLanguageRestartWarning.Text = "* EldaRen needs to be restarted to apply language settings";
            this.labelInterfaceLanguageRestartWarning.Visible = false;
            // 
            // comboBoxInterfaceLanguage
            // 
            this.comboBoxInterfaceLanguage.DisplayMember = "Name";
            this.comboBoxInterfaceLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterfaceLanguage.FormattingEnabled = true;
            this.comboBoxInterfaceLanguage.Location = new System.Drawing.Point(111, 21);
            this.comboBoxInterfaceLanguage.Name = "comboBoxInterfaceLanguage";
            this.comboBoxInterfaceLanguage.Size = new System.Drawing.Size(130, 21);
            this.comboBoxInterfaceLanguage.TabIndex = 4;
            this.comboBoxInterfaceLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterfaceLanguage_SelectedIndexChanged);
            // 
            // labelInterfaceLanguage
            // 
            this.labelInterfaceLanguage.AutoSize = true;
            this.labelInterfaceLanguage.Location = new System.Drawing.Point(5, 24);
            this.labelInterfaceLanguage.Name = "labelInterfaceLanguage";
            this.labelInterfaceLanguage.Size = new System.Drawing.Size(100, 13);
            this.labelInterfaceLanguage.TabIndex = 5;
            this.labelInterfaceLanguage.Text = "Interface Language";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this._gbGeneralOptions);
            this.flowLayoutPanel.Controls.Add(this._gbSensitiveWay);
            this.flowLayoutPanel.Controls.Add(this.groupBoxLocalization);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(463, 341);
            this.flowLayoutPanel.TabIndex = 10;
            // 
            // txtProjectExplorerExtensions
            // 
            this.txtProjectExplorerExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjectExplorerExtensions.Location = new System.Drawing.Point(9, 101);
            this.txtProjectExplorerExtensions.Name = "txtProjectExplorerExtensions";
            this.txtProjectExplorerExtensions.Size = new System.Drawing.Size(443, 20);
            this.txtProjectExplorerExtensions.TabIndex = 8;
            // 
            // lblExtensionsProjectExplorer
            // 
            this.lblExtensionsProjectExplorer.AutoSize = true;
            this.lblExtensionsProjectExplorer.Location = new System.Drawing.Point(6, 85);
            this.lblExtensionsProjectExplorer.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblExtensionsProjectExplorer.Name = "lblExtensionsProjectExplorer";
            this.lblExtensionsProjectExplorer.Size = new System.Drawing.Size(325, 13);
            this.lblExtensionsProjectExplorer.TabIndex = 9;
            this.lblExtensionsProjectExplorer.Text = "Project Explorer only display filenames with the following extensions:";
            // 
            // GeneralOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "GeneralOptions";
            this._gbSensitiveWay.ResumeLayout(false);
            this._gbSensitiveWay.PerformLayout();
            this._gbGeneralOptions.ResumeLayout(false);
            this._gbGeneralOptions.PerformLayout();
            this.groupBoxLocalization.ResumeLayout(false);
            this.groupBoxLocalization.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
