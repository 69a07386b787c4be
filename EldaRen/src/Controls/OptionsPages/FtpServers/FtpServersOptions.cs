/*
 * Lets the user edit a list of FTP servers and the FTP logging settings as an options page. Edits
 * go to a working copy of ApplicationContext.FtpServers, cloned on first use, whose server list
 * the list box shows through a BindingList. SaveSettings writes the logging controls into that
 * copy and makes it the live settings. SaveNonCancellableSettingsChanges appends the servers added
 * on this page to the live settings directly and recomputes the remembered selection index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using metalib.DocumentStorages.Ftp;

namespace EldaRen.Controls.OptionsPages.FtpServers {
  public class FtpServersOptions : OptionsPageBase {
    private BindingList<FtpServerInfo> _servers;
    public FtpServersOptions() {
      InitializeComponent();

      // Holds every server created through the Add dialog while this page is open, so
      // SaveNonCancellableSettingsChanges can tell new servers from existing ones.
      AddedServers = new List<FtpServerInfo>();
    }

    private BindingList<FtpServerInfo> Servers {
      get { return _servers; }
      set { _servers = value; }
    }

    private List<FtpServerInfo> AddedServers {
      get { return _addedServers; }
      set { _addedServers = value; }
    }

    private void buttonAddServer_Click(object sender, EventArgs e) {
      using (FtpServerDetails details = new FtpServerDetails()) {
        if (details.ShowDialog() == DialogResult.OK) {
          FtpServerInfo serverInfo = details.ServerInfo;

          Servers.Add(serverInfo);
          AddedServers.Add(serverInfo);
          listBoxServers.SelectedItem = serverInfo;
        }
      }
    }

    /// <summary>
    /// Cloned lazily from ApplicationContext.FtpServers on first read, so the page edits a copy
    /// until SaveSettings publishes it.
    /// </summary>
    private Components.FtpServers.FtpServersSettings _originalServersSettings;
    private Components.FtpServers.FtpServersSettings OriginalServersSettings {
      get {
        if (_originalServersSettings == null) {
          _originalServersSettings = (Components.FtpServers.FtpServersSettings) ApplicationContext.FtpServers.Clone();
        }
        return _originalServersSettings;
      }
      set {
        _originalServersSettings = value;
      }
    }

    private void FtpServersOptions_Load(object sender, EventArgs e) {
      // The BindingList wraps the copy's Servers list, so adding, removing or changing servers
      // here edits that copy.
      Servers = new BindingList<FtpServerInfo>(OriginalServersSettings.Servers);
      listBoxServers.DisplayMember = "Server";
      listBoxServers.DataSource = Servers;
      int lastSelectedIndex = ApplicationContext.FtpServers.LastSelectedServerIndex;
      // An index of -1 is accepted and leaves the list with no selection; other out-of-range
      // values keep the default selection.
      if (lastSelectedIndex >= -1 && lastSelectedIndex < Servers.Count)
        listBoxServers.SelectedIndex = lastSelectedIndex;

      // Setting Checked to true raises CheckedChanged, which enables the path box and browse
      // button that start disabled.
      _cbLogging.Checked = OriginalServersSettings.FtpLogging.Logging;
      _txtPathToLogFile.Text = OriginalServersSettings.FtpLogging.LogFilePath;
    }

    private void buttonChangeServer_Click(object sender, EventArgs e) {
      OpenSelectedServerDetails();
    }

    private void OpenSelectedServerDetails() {
      FtpServerInfo serverInfo = (FtpServerInfo) listBoxServers.SelectedItem;

      if (serverInfo != null) {
        using (FtpServerDetails details = new FtpServerDetails()) {
          details.ServerInfo = serverInfo;

          if (details.ShowDialog() == DialogResult.OK) {
            // ResetItem makes the list box redraw that entry, so a changed Server value shows up.
            Servers.ResetItem(Servers.IndexOf(details.ServerInfo));
          }
        }
      }
    }

    public override void SaveSettings() {
      base.SaveSettings();

      // Takes the logging state from the controls as they are now, not as they were loaded.
      OriginalServersSettings.FtpLogging = new FtpLoggingInfo(_cbLogging.Checked, _txtPathToLogFile.Text);

      ApplicationContext.FtpServers = OriginalServersSettings;
      // Runs after the copy is made live, so the stored index lands on the published settings.
      ApplicationContext.FtpServers.LastSelectedServerIndex = listBoxServers.SelectedIndex;
    }

    private void buttonDeleteServer_Click(object sender, EventArgs e) {
      FtpServerInfo server = (FtpServerInfo)listBoxServers.SelectedItem;
      Servers.Remove(server);
      AddedServers.Remove(server);
    }
    #region Designer
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.listBoxServers = new System.Windows.Forms.ListBox();
      this.label1 = new System.Windows.Forms.Label();
      this.buttonAddServer = new System.Windows.Forms.Button();
      this.buttonDeleteServer = new System.Windows.Forms.Button();
      this.buttonChangeServer = new System.Windows.Forms.Button();
      this._gbFtp = new System.Windows.Forms.GroupBox();
      this._btnBrowse = new System.Windows.Forms.Button();
      this._txtPathToLogFile = new System.Windows.Forms.TextBox();
      this._cbLogging = new System.Windows.Forms.CheckBox();
      this._gbFtp.SuspendLayout();
      this.SuspendLayout();
      // 
      // listBoxServers
      // 
      this.listBoxServers.FormattingEnabled = true;
      this.listBoxServers.IntegralHeight = false;
      this.listBoxServers.Location = new System.Drawing.Point(0, 83);
      this.listBoxServers.Name = "listBoxServers";
      this.listBoxServers.Size = new System.Drawing.Size(463, 226);
      this.listBoxServers.TabIndex = 0;
      this.listBoxServers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxServers_MouseDoubleClick);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(0, 64);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(69, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "FTP Servers:";
      // 
      // buttonAddServer
      // 
      this.buttonAddServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonAddServer.Location = new System.Drawing.Point(0, 315);
      this.buttonAddServer.Name = "buttonAddServer";
      this.buttonAddServer.Size = new System.Drawing.Size(75, 23);
      this.buttonAddServer.TabIndex = 2;
      this.buttonAddServer.Text = "A&dd...";
      this.buttonAddServer.UseVisualStyleBackColor = true;
      this.buttonAddServer.Click += new System.EventHandler(this.buttonAddServer_Click);
      // 
      // buttonDeleteServer
      // 
      this.buttonDeleteServer.Location = new System.Drawing.Point(81, 315);
      this.buttonDeleteServer.Name = "buttonDeleteServer";
      this.buttonDeleteServer.Size = new System.Drawing.Size(75, 23);
      this.buttonDeleteServer.TabIndex = 3;
      this.buttonDeleteServer.Text = "D&elete";
      this.buttonDeleteServer.UseVisualStyleBackColor = true;
      this.buttonDeleteServer.Click += new System.EventHandler(this.buttonDeleteServer_Click);
      // 
      // buttonChangeServer
      // 
      this.buttonChangeServer.Location = new System.Drawing.Point(162, 315);
      this.buttonChangeServer.Name = "buttonChangeServer";
      this.buttonChangeServer.Size = new System.Drawing.Size(75, 23);
      this.buttonChangeServer.TabIndex = 4;
      this.buttonChangeServer.Text = "C&hange";
      this.buttonChangeServer.UseVisualStyleBackColor = true;
      this.buttonChangeServer.Click += new System.EventHandler(this.buttonChangeServer_Click);
      // 
      // _gbFtp
      // 
      this._gbFtp.Controls.Add(this._btnBrowse);
      this._gbFtp.Controls.Add(this._txtPathToLogFile);
      this._gbFtp.Controls.Add(this._cbLogging);
      this._gbFtp.Location = new System.Drawing.Point(3, 3);
      this._gbFtp.Name = "_gbFtp";
      this._gbFtp.Size = new System.Drawing.Size(457, 58);
      this._gbFtp.TabIndex = 5;
      this._gbFtp.TabStop = false;
      this._gbFtp.Text = "Settings";
      // 
      // _btnBrowse
      // 
      this._btnBrowse.Enabled = false;
      this._btnBrowse.Location = new System.Drawing.Point(402, 15);
      this._btnBrowse.Name = "_btnBrowse";
      this._btnBrowse.Size = new System.Drawing.Size(34, 23);
      this._btnBrowse.TabIndex = 2;
      this._btnBrowse.Text = "...";
      this._btnBrowse.UseVisualStyleBackColor = true;
      this._btnBrowse.Click += new System.EventHandler(this._btnBrowse_Click);
      // 
      // _txtPathToLogFile
      // 
      this._txtPathToLogFile.Enabled = false;
      this._txtPathToLogFile.Location = new System.Drawing.Point(91, 17);
      this._txtPathToLogFile.Name = "_txtPathToLogFile";
      this._txtPathToLogFile.Size = new System.Drawing.Size(305, 20);
      this._txtPathToLogFile.TabIndex = 1;
      // 
      // _cbLogging
      // 
      this._cbLogging.AutoSize = true;
      this._cbLogging.Location = new System.Drawing.Point(6, 19);
      this._cbLogging.Name = "_cbLogging";
      this._cbLogging.Size = new System.Drawing.Size(64, 17);
      this._cbLogging.TabIndex = 0;
      this._cbLogging.Text = "Logging";
      this._cbLogging.UseVisualStyleBackColor = true;
      this._cbLogging.CheckedChanged += new System.EventHandler(this._cbLogging_CheckedChanged);
      // 
      // FtpServersOptions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this._gbFtp);
      this.Controls.Add(this.buttonChangeServer);
      this.Controls.Add(this.buttonDeleteServer);
      this.Controls.Add(this.buttonAddServer);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.listBoxServers);
      this.Name = "FtpServersOptions";
      this.Load += new System.EventHandler(this.FtpServersOptions_Load);
      this._gbFtp.ResumeLayout(false);
      this._gbFtp.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    #endregion

    private ListBox listBoxServers;
    private Label label1;
    private Button buttonAddServer;
    private Button buttonDeleteServer;
    private Button buttonChangeServer;

    private void _cbLogging_CheckedChanged(object sender, EventArgs e) {
      // Enabling follows the checkbox, so a log path can only be edited while logging is on.
      SetEnabledForLogControls(((CheckBox) sender).Checked);
    }

    private void SetEnabledForLogControls(bool value) {
      _txtPathToLogFile.Enabled = value;
      _btnBrowse.Enabled = value;
    }

    private void _btnBrowse_Click(object sender, EventArgs e) {
      using (OpenFileDialog openFileDialog = new OpenFileDialog()) {
        openFileDialog.Multiselect = false;
        // Existence checks are off so a log file that does not exist yet can be chosen.
        openFileDialog.CheckFileExists = openFileDialog.CheckPathExists = false;
        openFileDialog.Filter = "(All files)|*.*";

        if (openFileDialog.ShowDialog() == DialogResult.OK)
          _txtPathToLogFile.Text = openFileDialog.FileName;
      }
    }

    private GroupBox _gbFtp;
    private Button _btnBrowse;
    private TextBox _txtPathToLogFile;
    private CheckBox _cbLogging;

    private void listBoxServers_MouseDoubleClick(object sender, MouseEventArgs e) {
      OpenSelectedServerDetails();
    }

    /// <summary>
    /// Appends this session's added servers to the live list, and picks its remembered selection.
    /// </summary>
    public override void SaveNonCancellableSettingsChanges() {
      // A selection counts only if it was added on this page. Otherwise the live settings' own
      // remembered index is used, if it is in range.
      FtpServerInfo selectedServer = listBoxServers.SelectedItem as FtpServerInfo;
      if (selectedServer != null)
        if (!AddedServers.Contains(selectedServer)) selectedServer = null;

      Components.FtpServers.FtpServersSettings settings = ApplicationContext.FtpServers;
      if (selectedServer == null) {
        if (settings.LastSelectedServerIndex >= 0 &&
          settings.LastSelectedServerIndex < settings.Servers.Count)
          selectedServer = settings.Servers[settings.LastSelectedServerIndex];
      }

      // Example: the live list has 3 servers and index 1; after two servers are added, a kept
      // pre-existing selection resolves to index 1, while a selected new server resolves to 3 or
      // 4.
      settings.Servers.AddRange(AddedServers);
      if (selectedServer != null)
        settings.LastSelectedServerIndex = settings.Servers.IndexOf(selectedServer);
      else
        settings.LastSelectedServerIndex = -1;

      ApplicationContext.FtpServers = settings;
    }

    private List<FtpServerInfo> _addedServers;
  }
}
