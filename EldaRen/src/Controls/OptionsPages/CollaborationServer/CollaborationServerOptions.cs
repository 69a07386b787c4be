/*
 * Edits the list of collaboration servers and the element set update check. The Load handler wraps
 * a lazily made clone of ApplicationContext.CollaborationServers in a BindingList shown by the
 * list box, so adds, deletes and dialog edits change that clone. Adding or deleting a server calls
 * SaveSettings at once, which publishes a fresh copy of the clone when its Save result differs
 * from the live settings', then writes the check flag and interval to Settings.Default.
 * LoadSettings fills the checkbox and the interval combo from Settings.Default, and the combo's
 * SelectedValue is the chosen interval in minutes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using EldaRen.Components.CollaborationServer;

using EldaRen.Properties;

namespace EldaRen.Controls.OptionsPages.CollaborationServer
{
    /// <summary>
    /// Options page for collaboration servers and for element set update checks. Server adds and
    /// deletes are committed at once.
    /// </summary>
    public class CollaborationServerOptions : OptionsPageBase
    {

        private ListBox listBoxServers;
        private Label label1;
        private Button buttonAddServer;
        private Button buttonDelete;
        private Button buttonChangeServer;
        private CheckBox _chbCheckUpdate;
        private DateTimePicker _dtpCheckUpdateElementSet;
        private Label labelCheckInterval;
        private ComboBox _cbCheckUpdateElementSet;

        /// <summary>
        /// The binding wrapper over OriginalServersSettings.Servers; it is the list box's data
        /// source.
        /// </summary>
        private BindingList<CollaborationServerInfo> _servers;

        #region Designer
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxServers = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAddServer = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonChangeServer = new System.Windows.Forms.Button();
            this._chbCheckUpdate = new System.Windows.Forms.CheckBox();
            this._dtpCheckUpdateElementSet = new System.Windows.Forms.DateTimePicker();
            this.labelCheckInterval = new System.Windows.Forms.Label();
            this._cbCheckUpdateElementSet = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // listBoxServers
            // 
            this.listBoxServers.FormattingEnabled = true;
            this.listBoxServers.IntegralHeight = false;
            this.listBoxServers.Location = new System.Drawing.Point(0, 75);
            this.listBoxServers.Name = "listBoxServers";
            this.listBoxServers.Size = new System.Drawing.Size(463, 234);
            this.listBoxServers.TabIndex = 0;
            this.listBoxServers.SelectedIndexChanged += new System.EventHandler(this.listBoxServers_SelectedIndexChanged);
            this.listBoxServers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxServers_MouseDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Collaboration Servers:";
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
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(81, 315);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "D&elete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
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
            // _chbCheckUpdate
            // 
            this._chbCheckUpdate.AutoSize = true;
            this._chbCheckUpdate.Checked = true;
            this._chbCheckUpdate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this._chbCheckUpdate.Location = new System.Drawing.Point(0, 4);
            this._chbCheckUpdate.Name = "_chbCheckUpdate";
            this._chbCheckUpdate.Size = new System.Drawing.Size(170, 17);
            this._chbCheckUpdate.TabIndex = 5;
            this._chbCheckUpdate.Text = "Check for element set updates";
            this._chbCheckUpdate.UseVisualStyleBackColor = true;
            this._chbCheckUpdate.CheckStateChanged += new System.EventHandler(this._chbCheckUpdate_CheckStateChanged);
            // 
            // _dtpCheckUpdateElementSet
            // 
            this._dtpCheckUpdateElementSet.CustomFormat = "HH:mm";
            this._dtpCheckUpdateElementSet.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._dtpCheckUpdateElementSet.Location = new System.Drawing.Point(251, 26);
            this._dtpCheckUpdateElementSet.Name = "_dtpCheckUpdateElementSet";
            this._dtpCheckUpdateElementSet.ShowUpDown = true;
            this._dtpCheckUpdateElementSet.Size = new System.Drawing.Size(75, 20);
            this._dtpCheckUpdateElementSet.TabIndex = 6;
            this._dtpCheckUpdateElementSet.Value = new System.DateTime(2009, 6, 11, 0, 0, 0, 0);
            this._dtpCheckUpdateElementSet.Visible = false;
            // 
            // labelCheckInterval
            // 
            this.labelCheckInterval.AutoSize = true;
            this.labelCheckInterval.Location = new System.Drawing.Point(3, 29);
            this.labelCheckInterval.Name = "labelCheckInterval";
            this.labelCheckInterval.Size = new System.Drawing.Size(99, 13);
            this.labelCheckInterval.TabIndex = 7;
            this.labelCheckInterval.Text = "Day check interval:";
            // 
            // _cbCheckUpdateElementSet
            // 
            this._cbCheckUpdateElementSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCheckUpdateElementSet.FormattingEnabled = true;
            this._cbCheckUpdateElementSet.Location = new System.Drawing.Point(124, 26);
            this._cbCheckUpdateElementSet.Name = "_cbCheckUpdateElementSet";
            this._cbCheckUpdateElementSet.Size = new System.Drawing.Size(121, 21);
            this._cbCheckUpdateElementSet.TabIndex = 8;
            // 
            // CollaborationServerOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._cbCheckUpdateElementSet);
            this.Controls.Add(this.labelCheckInterval);
            this.Controls.Add(this._dtpCheckUpdateElementSet);
            this.Controls.Add(this._chbCheckUpdate);
            this.Controls.Add(this.buttonChangeServer);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAddServer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxServers);
            this.Name = "CollaborationServerOptions";
            this.Load += new System.EventHandler(this.CollaborationServerOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

      /// <summary>
      /// Binds the combo to six fixed intervals, with Title as the text and Minutes as the value,
      /// and sets up the empty added-server list.
      /// </summary>
      public CollaborationServerOptions() {
          InitializeComponent();
          // Intervals are in minutes.
          CheckInterval[] checkIntervals = new[] { 
                 new CheckInterval(){Title = "1 day", Minutes = 60 * 24}
                ,new CheckInterval(){Title = "2 days", Minutes = 60 * 24 * 2}
                ,new CheckInterval(){Title = "3 days", Minutes = 60 * 24 * 3}
                ,new CheckInterval(){Title = "7 days", Minutes = 60 * 24 * 7}
                ,new CheckInterval(){Title = "15 days", Minutes = 60 * 24 * 15}
                ,new CheckInterval(){Title = "30 days", Minutes = 60 * 24 * 30}

            };
          // For example, picking "7 days" shows that title and makes SelectedValue 60 * 24 * 7 =
          // 10080.
          _cbCheckUpdateElementSet.DisplayMember = "Title";
          _cbCheckUpdateElementSet.ValueMember = "Minutes";
          // DataSource is assigned after DisplayMember and ValueMember, so SelectedValue yields
          // Minutes.
          _cbCheckUpdateElementSet.DataSource = checkIntervals;
          AddedServers = new List<CollaborationServerInfo>();
          // Delete and Change start disabled; the selection handler enables them.
          buttonDelete.Enabled = false;
          buttonChangeServer.Enabled = false;
      }

      /// <summary>
      /// Null until the Load handler assigns it, so the add, change and delete handlers rely on
      /// Load having run first.
      /// </summary>
      private BindingList<CollaborationServerInfo> Servers
      {
            get { return _servers; }
            set { _servers = value; }
        }


      /// <summary>
      /// Collects servers added in this session; the delete handler also takes a server out of it.
      /// </summary>
      private List<CollaborationServerInfo> _addedServers;
      private List<CollaborationServerInfo> AddedServers
      {
          get { return _addedServers; }
          set { _addedServers = value; }
      }


      /// <summary>
      /// Opens an empty details dialog and, on OK, adds the new server to the list and commits it.
      /// </summary>
      private void buttonAddServer_Click(object sender, EventArgs e)
      {
          using (CollaborationServerDetails details = new CollaborationServerDetails())
          {
              if (details.ShowDialog() == DialogResult.OK)
              {
                  CollaborationServerInfo serverInfo = details.ServerInfo;
                      
                  // Because Servers wraps the clone's list, this also adds the server to
                  // OriginalServersSettings.Servers, which SaveSettings then compares and
                  // publishes.
                  Servers.Add(serverInfo);
                  AddedServers.Add(serverInfo);
                  // Selecting the new entry raises SelectedIndexChanged, which enables Change and
                  // sets Delete for that server.
                  listBoxServers.SelectedItem = serverInfo;

                  // Commits the new server at once rather than waiting for the page to be
                  // accepted.
                  SaveSettings(); 
              }
          }
      }

      #region Options settings
      CollaborationServersSettings _originalServersSettings = null;

      /// <summary>
      /// The first read clones the live settings and later reads return that same clone; the Load
      /// handler normally makes that first read.
      /// </summary>
      private CollaborationServersSettings OriginalServersSettings
      {
          get
          {
              if (_originalServersSettings == null)
              {
                  _originalServersSettings = (CollaborationServersSettings)ApplicationContext.CollaborationServers.Clone();
              }
              return _originalServersSettings;
          }
          set { _originalServersSettings = value; }
      }

      #endregion

      private void CollaborationServerOptions_Load(object sender, EventArgs e)
      {
          // BindingList wraps the cloned list, so Add and Remove here edit
          // OriginalServersSettings.Servers.
          Servers = new BindingList<CollaborationServerInfo>(OriginalServersSettings.Servers);
          // As with the combo, DisplayMember is set before DataSource so entries show by Name from
          // the start.
          listBoxServers.DisplayMember = "Name";
          listBoxServers.DataSource = Servers;	
      }

      /// <summary>
      /// Change and a double-click on the list both go through OpenSelectedServerDetails.
      /// </summary>
      private void buttonChangeServer_Click(object sender, EventArgs e)
      {
          OpenSelectedServerDetails();
      }

      private void OpenSelectedServerDetails()
      {
          // SelectedItem is null when nothing is selected, and then no dialog opens.
          CollaborationServerInfo serverInfo = (CollaborationServerInfo)listBoxServers.SelectedItem;

          if (serverInfo != null)
          {
              using (CollaborationServerDetails details = new CollaborationServerDetails())
              {
                  // The dialog starts from the selected server's current values.
                  details.ServerInfo = serverInfo;

                  if (details.ShowDialog() == DialogResult.OK)
                  {    
                      // ResetItem raises a change notification for that index so the list box
                      // redraws the entry with its edited name.
                      Servers.ResetItem(Servers.IndexOf(details.ServerInfo));
                  }
              }
          }
      }

      public override void LoadSettings()
      {
          // This replaces the Indeterminate state set by the designer with a definite Checked or
          // Unchecked.
          _chbCheckUpdate.CheckState = Settings.Default.CheckUpdateElementsSet ? CheckState.Checked : CheckState.Unchecked;
          // Scans every combo entry for one whose Minutes equals the stored interval.
          bool intervalFound = false;
          foreach (CheckInterval interval in _cbCheckUpdateElementSet.Items)
              if (interval.Minutes == Settings.Default.UpdateElementsSetInteval) intervalFound = true;
          // A stored interval that is not in the list falls back to the first entry, 1 day (1440
          // minutes), so the combo box is never left without a selection.
          _cbCheckUpdateElementSet.SelectedValue = intervalFound ? Settings.Default.UpdateElementsSetInteval :
                                                    ((CheckInterval)_cbCheckUpdateElementSet.Items[0]).Minutes;
          // The base class runs after this page's controls are filled.
          base.LoadSettings();
      }

      /// <summary>
      /// Turns a time of day into minutes after midnight; for example 14:35 gives 14 * 60 + 35 =
      /// 875.
      /// </summary>
      private int ConvertToIntervalFormat(DateTime timeInterval)
      {
          // Keeps only the time of day; date and seconds are dropped.
          return timeInterval.Hour * 60 + timeInterval.Minute;
      }

      /// <summary>
      /// Turns minutes into a time on today's date; for example 90 gives today at 01:30.
      /// </summary>
      private DateTime ConvertToTimeFormat(int minutesInterval)
      {
          DateTime timeInterval = DateTime.Today;
          timeInterval = new DateTime(timeInterval.Year, timeInterval.Month, timeInterval.Day, 0, 0, 0);
          
          // Values of 1440 or more roll into later days.
          return timeInterval.AddMinutes(minutesInterval);
      }

      /// <summary>
      /// Called by the add and delete handlers as well as when the page's settings are saved.
      /// </summary>
      public override void SaveSettings()
      {
          // Servers are saved before the update check settings.
          SaveCollaborationServerSettings();

          // Indeterminate counts as off.
          Settings.Default.CheckUpdateElementsSet = _chbCheckUpdate.CheckState == CheckState.Checked;
          // Reads the Minutes of the selected CheckInterval, as set by ValueMember in the
          // constructor.
          Settings.Default.UpdateElementsSetInteval = (long)_cbCheckUpdateElementSet.SelectedValue;

          base.SaveSettings();
      }

      /// <summary>
      /// Publishes the page's server list only when it differs from the live one.
      /// </summary>
      private void SaveCollaborationServerSettings()
      {
          //----------------------Saving Collaborationserver settings only if some update is made in the settings------------------
          // A copy is committed, so the page's later edits stay its own until saved.
          if (OriginalServersSettings.Save() != ApplicationContext.CollaborationServers.Save()) //----------------Saving collaboration server settings ----------
            ApplicationContext.CollaborationServers = (CollaborationServersSettings)OriginalServersSettings.Clone();
      }

      /// <summary>
      /// Removing from Servers also removes the server from the clone's list, and the SaveSettings
      /// call then publishes that list.
      /// </summary>
      private void buttonDelete_Click(object sender, EventArgs e)
      {
          CollaborationServerInfo server = (CollaborationServerInfo)listBoxServers.SelectedItem;
          Servers.Remove(server);
          AddedServers.Remove(server);
          // Commits the deletion immediately.
          SaveSettings();
      }

      /// <summary>
      /// Because the designer starts the box as Indeterminate, the interval controls begin disabled
      /// until LoadSettings sets a definite state.
      /// </summary>
      private void _chbCheckUpdate_CheckStateChanged(object sender, EventArgs e)
      {
          // The interval choice is enabled only while the box is fully checked.
          labelCheckInterval.Enabled = _cbCheckUpdateElementSet.Enabled = ((CheckBox)sender).CheckState == CheckState.Checked;
      }

      /// <summary>
      /// Double-clicking a server works like the Change button.
      /// </summary>
      private void listBoxServers_MouseDoubleClick(object sender, MouseEventArgs e)
      {
          OpenSelectedServerDetails();
      }
      /// <summary>
      /// Has no body; server adds and deletes here are published through SaveSettings.
      /// </summary>
      public override void SaveNonCancellableSettingsChanges()
      {
      }

      /// <summary>
      /// Change is enabled for any selected server, while Delete depends on which server it is.
      /// </summary>
      private void listBoxServers_SelectedIndexChanged(object sender, EventArgs e)
      {
          // When the selection becomes empty, the delete and change buttons keep their previous state.
          CollaborationServerInfo selectedServer = listBoxServers.SelectedItem as CollaborationServerInfo;
          if (selectedServer != null)
          {
              buttonChangeServer.Enabled = true;
              // The public standards server can never be deleted; it is matched by exact,
              // case-sensitive display name.
              if (selectedServer.Name == "Public Metadata Standards Server")
                  buttonDelete.Enabled = false;
              else
                  buttonDelete.Enabled = true;
          }
      }
    }
}
