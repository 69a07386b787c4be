namespace EldaRen.Controls
{
    partial class ValidationResultsList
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationResultsList));
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand3 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Compliance.Fix", "Fix", "Fix", 0);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand4 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Compliance.Fix", "FixAll", "Fix All", 1);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommand2 = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Compliance.Fix", "Locate", "Locate", 2);
            ActiproSoftware.UIStudio.Bar.DockableToolBar dockableToolBar1 = new ActiproSoftware.UIStudio.Bar.DockableToolBar("Compliance");
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink7 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand3);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink8 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand4);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink4 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand2);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink1 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand3);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink2 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand4);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink3 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand2);
            ActiproSoftware.UIStudio.Bar.PopupMenu popupMenu1 = new ActiproSoftware.UIStudio.Bar.PopupMenu("GridContextMenu");
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink5 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand3);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink6 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand4);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink9 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommand2);
            this.gridControlResults = new DevExpress.XtraGrid.GridControl();
            this.gridViewResults = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumnElementName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDocumentUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSuggestion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnErrorClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnElementType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageListSeverityIcons = new System.Windows.Forms.ImageList(this.components);
            this.barManager = new ActiproSoftware.UIStudio.Bar.BarManager(this.components);
            this.panelGridHost = new System.Windows.Forms.Panel();
            this.barDockArea3 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea1 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea4 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea2 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.imageListToolbarIcons = new System.Windows.Forms.ImageList(this.components);
            this.labelNoElementSet = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.panelGridHost.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlResults
            // 
            this.gridControlResults.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gridControlResults.EmbeddedNavigator
            // 
            this.gridControlResults.EmbeddedNavigator.Name = "";
            this.gridControlResults.Location = new System.Drawing.Point(0, 25);
            this.gridControlResults.MainView = this.gridViewResults;
            this.gridControlResults.Name = "gridControlResults";
            this.gridControlResults.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControlResults.Size = new System.Drawing.Size(656, 125);
            this.gridControlResults.TabIndex = 0;
            this.gridControlResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewResults});
            this.gridControlResults.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridControlResults_MouseClick);
            // 
            // gridViewResults
            // 
            this.gridViewResults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSeverity,
            this.gridColumnElementName,
            this.gridColumnDocumentUrl,
            this.gridColumnSuggestion,
            this.gridColumnErrorClass,
            this.gridColumnLanguage,
            this.gridColumnElementType});
            this.gridViewResults.GridControl = this.gridControlResults;
            this.gridViewResults.Name = "gridViewResults";
            this.gridViewResults.OptionsBehavior.Editable = false;
            this.gridViewResults.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewResults.OptionsSelection.MultiSelect = true;
            this.gridViewResults.OptionsView.ShowGroupPanel = false;
            this.gridViewResults.PaintStyleName = "MixedXP";
            this.gridViewResults.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewResults_CustomColumnSort);
            this.gridViewResults.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewResults_CustomColumnDisplayText);
            this.gridViewResults.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewResults_FocusedRowChanged);
            this.gridViewResults.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewResults_SelectionChanged);
            this.gridViewResults.DoubleClick += new System.EventHandler(this.gridViewResults_DoubleClick);
            this.gridViewResults.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewResults_CustomUnboundColumnData);
            this.gridViewResults.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.gridViewResults_ShowFilterPopupListBox);
            this.gridViewResults.ColumnFilterChanged += new System.EventHandler(this.gridViewResults_ColumnFilterChanged);
            // 
            // gridColumnSeverity
            // 
            this.gridColumnSeverity.Caption = "Severity";
            this.gridColumnSeverity.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnSeverity.FieldName = "SeverityIcon";
            this.gridColumnSeverity.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridColumnSeverity.Name = "gridColumnSeverity";
            this.gridColumnSeverity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnSeverity.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gridColumnSeverity.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gridColumnSeverity.Visible = true;
            this.gridColumnSeverity.VisibleIndex = 0;
            this.gridColumnSeverity.Width = 20;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumnElementName
            // 
            this.gridColumnElementName.Caption = "Element";
            this.gridColumnElementName.FieldName = "ElementName";
            this.gridColumnElementName.Name = "gridColumnElementName";
            this.gridColumnElementName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumnElementName.Visible = true;
            this.gridColumnElementName.VisibleIndex = 1;
            // 
            // gridColumnDocumentUrl
            // 
            this.gridColumnDocumentUrl.Caption = "Document Location";
            this.gridColumnDocumentUrl.FieldName = "DocumentUrlDisplay";
            this.gridColumnDocumentUrl.Name = "gridColumnDocumentUrl";
            this.gridColumnDocumentUrl.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumnDocumentUrl.Visible = true;
            this.gridColumnDocumentUrl.VisibleIndex = 2;
            // 
            // gridColumnSuggestion
            // 
            this.gridColumnSuggestion.Caption = "Suggestion";
            this.gridColumnSuggestion.FieldName = "FixActionDisplay";
            this.gridColumnSuggestion.Name = "gridColumnSuggestion";
            this.gridColumnSuggestion.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumnSuggestion.Visible = true;
            this.gridColumnSuggestion.VisibleIndex = 3;
            // 
            // gridColumnErrorClass
            // 
            this.gridColumnErrorClass.Caption = "Information";
            this.gridColumnErrorClass.FieldName = "ErrorClassDisplay";
            this.gridColumnErrorClass.Name = "gridColumnErrorClass";
            this.gridColumnErrorClass.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumnErrorClass.Visible = true;
            this.gridColumnErrorClass.VisibleIndex = 4;
            // 
            // gridColumnLanguage
            // 
            this.gridColumnLanguage.Caption = "Language";
            this.gridColumnLanguage.FieldName = "Language";
            this.gridColumnLanguage.Name = "gridColumnLanguage";
            this.gridColumnLanguage.Visible = true;
            this.gridColumnLanguage.VisibleIndex = 5; 
            // 
            // gridColumnElementType
            // 
            this.gridColumnElementType.Caption = "Element Type";
            this.gridColumnElementType.FieldName = "ElementType";
            this.gridColumnElementType.Name = "gridColumnElementType";
            this.gridColumnElementType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumnElementType.Visible = true;
            this.gridColumnElementType.VisibleIndex = 6;
            // 
            // imageListSeverityIcons
            // 
            this.imageListSeverityIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSeverityIcons.ImageStream")));
            this.imageListSeverityIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSeverityIcons.Images.SetKeyName(0, "Warning");
            this.imageListSeverityIcons.Images.SetKeyName(1, "Error");
            this.imageListSeverityIcons.Images.SetKeyName(2, "Success");
            // 
            // barManager
            // 
            barButtonCommand3.Text = "Fix";
            barButtonCommand3.ToolTipText = "Fix";
            barButtonCommand4.Text = "Fix All";
            barButtonCommand4.ToolTipText = "Fix All";
            barButtonCommand2.Text = "Locate";
            barButtonCommand2.ToolTipText = "Locate";
            this.barManager.Commands.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommand[] {
            barButtonCommand3,
            barButtonCommand4,
            barButtonCommand2});
            dockableToolBar1.Active = true;
            dockableToolBar1.CanDrag = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
            barButtonLink7,
            barButtonLink8,
            barButtonLink4});
            dockableToolBar1.DefaultCommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
            barButtonLink1,
            barButtonLink2,
            barButtonLink3});
            dockableToolBar1.DockedRow = 0;
            dockableToolBar1.HasOptionsButton = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            dockableToolBar1.RequiresFullRow = true;
            this.barManager.DockableToolBars.Add(dockableToolBar1);
            this.barManager.HostContainerControl = this.panelGridHost;
            this.barManager.ImageList = this.imageListToolbarIcons;
            popupMenu1.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
            barButtonLink5,
            barButtonLink6,
            barButtonLink9});
            this.barManager.PopupMenus.Add(popupMenu1);
            this.barManager.CommandClick += new ActiproSoftware.UIStudio.Bar.BarCommandLinkEventHandler(this.barManager_CommandClick);
            // 
            // panelGridHost
            // 
            this.panelGridHost.BackColor = System.Drawing.SystemColors.Window;
            this.panelGridHost.Controls.Add(this.gridControlResults);
            this.panelGridHost.Controls.Add(this.barDockArea3);
            this.panelGridHost.Controls.Add(this.barDockArea1);
            this.panelGridHost.Controls.Add(this.barDockArea4);
            this.panelGridHost.Controls.Add(this.barDockArea2);
            this.panelGridHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridHost.ForeColor = System.Drawing.SystemColors.Window;
            this.panelGridHost.Location = new System.Drawing.Point(0, 0);
            this.panelGridHost.Name = "panelGridHost";
            this.panelGridHost.Size = new System.Drawing.Size(656, 150);
            this.panelGridHost.TabIndex = 7;
            // 
            // barDockArea3
            // 
            this.barDockArea3.BarManager = this.barManager;
            this.barDockArea3.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockArea3.Location = new System.Drawing.Point(656, 25);
            this.barDockArea3.Name = "barDockArea3";
            this.barDockArea3.Size = new System.Drawing.Size(0, 125);
            this.barDockArea3.TabIndex = 3;
            this.barDockArea3.TabStop = false;
            // 
            // barDockArea1
            // 
            this.barDockArea1.BarManager = this.barManager;
            this.barDockArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockArea1.Location = new System.Drawing.Point(0, 25);
            this.barDockArea1.Name = "barDockArea1";
            this.barDockArea1.Size = new System.Drawing.Size(0, 125);
            this.barDockArea1.TabIndex = 1;
            this.barDockArea1.TabStop = false;
            // 
            // barDockArea4
            // 
            this.barDockArea4.BarManager = this.barManager;
            this.barDockArea4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockArea4.Location = new System.Drawing.Point(0, 150);
            this.barDockArea4.Name = "barDockArea4";
            this.barDockArea4.Size = new System.Drawing.Size(656, 0);
            this.barDockArea4.TabIndex = 4;
            this.barDockArea4.TabStop = false;
            // 
            // barDockArea2
            // 
            this.barDockArea2.BarManager = this.barManager;
            this.barDockArea2.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockArea2.Location = new System.Drawing.Point(0, 0);
            this.barDockArea2.Name = "barDockArea2";
            this.barDockArea2.Size = new System.Drawing.Size(656, 25);
            this.barDockArea2.TabIndex = 2;
            this.barDockArea2.TabStop = false;
            // 
            // imageListToolbarIcons
            // 
            this.imageListToolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbarIcons.ImageStream")));
            this.imageListToolbarIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolbarIcons.Images.SetKeyName(0, "rm_compliance_fix.png");
            this.imageListToolbarIcons.Images.SetKeyName(1, "rm_compliance_fix_all.png");
            this.imageListToolbarIcons.Images.SetKeyName(2, "rm_compliance_locate_v2.png");
            // 
            // labelNoElementSet
            // 
            this.labelNoElementSet.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelNoElementSet.AutoSize = true;
            this.labelNoElementSet.BackColor = System.Drawing.SystemColors.Window;
            this.labelNoElementSet.Location = new System.Drawing.Point(263, 69);
            this.labelNoElementSet.Name = "labelNoElementSet";
            this.labelNoElementSet.Size = new System.Drawing.Size(131, 13);
            this.labelNoElementSet.TabIndex = 6;
            this.labelNoElementSet.Text = "<no element set selected>";
            // 
            // ValidationResultsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.labelNoElementSet);
            this.Controls.Add(this.panelGridHost);
            this.Name = "ValidationResultsList";
            this.Size = new System.Drawing.Size(656, 150);
            this.Resize += new System.EventHandler(this.ValidationResultsList_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.panelGridHost.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlResults;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewResults;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSeverity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnElementName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnErrorClass;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private System.Windows.Forms.ImageList imageListSeverityIcons;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDocumentUrl;
        private ActiproSoftware.UIStudio.Bar.BarManager barManager;
        private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea3;
        private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea1;
        private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea4;
        private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSuggestion;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLanguage;
        private System.Windows.Forms.Label labelNoElementSet;
        private System.Windows.Forms.Panel panelGridHost;
        private System.Windows.Forms.ImageList imageListToolbarIcons;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnElementType;
    }
}
