namespace EldaRen.Controls
{
    partial class AvailableElementsList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommandAdd = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Element", "Add", "Add", 0);
            ActiproSoftware.UIStudio.Bar.BarButtonCommand barButtonCommandAddAll = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Element", "AddAll", "Add All", 1);
            ActiproSoftware.UIStudio.Bar.DockableToolBar dockableToolBarMain = new ActiproSoftware.UIStudio.Bar.DockableToolBar("Main Menu");
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkAdd = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommandAdd);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkAddAll = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommandAddAll);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkAddDefault = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommandAdd);
            ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkAddAllDefault = new ActiproSoftware.UIStudio.Bar.BarButtonLink(barButtonCommandAddAll);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AvailableElementsList));
            this.availableElementsGrid = new DevExpress.XtraGrid.GridControl();
            this.availableElementsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnRecommendation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnElementType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnRepeatable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnControlledList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEditorMinLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEditorMaxLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.barManager = new ActiproSoftware.UIStudio.Bar.BarManager(this.components);
            this.imageListToolBarIcons = new System.Windows.Forms.ImageList(this.components);
            this.barDockArea1 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea2 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea3 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this.barDockArea4 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
            this._lbNoElementsDefined = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.availableElementsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableElementsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // availableElementsGrid
            // 
            this.availableElementsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableElementsGrid.EmbeddedNavigator.Name = "";
            this.availableElementsGrid.Location = new System.Drawing.Point(0, 25);
            this.availableElementsGrid.MainView = this.availableElementsGridView;
            this.availableElementsGrid.Name = "availableElementsGrid";
            this.availableElementsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemCheckEdit1});
            this.availableElementsGrid.Size = new System.Drawing.Size(657, 450);
            this.availableElementsGrid.TabIndex = 0;
            this.availableElementsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.availableElementsGridView,
            this.cardView1});
            this.availableElementsGrid.DoubleClick += new System.EventHandler(this.availableElementsGrid_DoubleClick);
            // 
            // availableElementsGridView
            // 
            this.availableElementsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnRecommendation,
            this.gridColumnLabel,
            this.gridColumnElementType,
            this.gridColumnRepeatable,
            this.gridColumnControlledList,
            this.gridColumnEditorMinLength,
            this.gridColumnEditorMaxLength});
            this.availableElementsGridView.GridControl = this.availableElementsGrid;
            this.availableElementsGridView.Name = "availableElementsGridView";
            this.availableElementsGridView.OptionsBehavior.Editable = false;
            this.availableElementsGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.availableElementsGridView.OptionsCustomization.AllowFilter = false;
            this.availableElementsGridView.OptionsCustomization.AllowGroup = false;
            this.availableElementsGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.availableElementsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.availableElementsGridView.OptionsSelection.MultiSelect = true;
            this.availableElementsGridView.OptionsView.ShowGroupPanel = false;
            this.availableElementsGridView.OptionsView.ShowIndicator = false;
            this.availableElementsGridView.PaintStyleName = "MixedXP";
            this.availableElementsGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.availableElementsGridView_MouseDown);
            this.availableElementsGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.availableElementsGridView_MouseUp);
            this.availableElementsGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.availableElementsGridView_MouseMove);
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "Name";
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 0;
            // 
            // gridColumnRecommendation
            // 
            this.gridColumnRecommendation.Caption = "Recommendation";
            this.gridColumnRecommendation.FieldName = "RecommendationLevel";
            this.gridColumnRecommendation.Name = "gridColumnRecommendation";
            this.gridColumnRecommendation.Visible = true;
            this.gridColumnRecommendation.VisibleIndex = 1;
            // 
            // gridColumnLabel
            // 
            this.gridColumnLabel.Caption = "Label";
            this.gridColumnLabel.FieldName = "Label";
            this.gridColumnLabel.Name = "gridColumnLabel";
            this.gridColumnLabel.Visible = true;
            this.gridColumnLabel.VisibleIndex = 2;
            // 
            // gridColumnElementType
            // 
            this.gridColumnElementType.Caption = "Element Type";
            this.gridColumnElementType.FieldName = "ElementType";
            this.gridColumnElementType.Name = "gridColumnElementType";
            this.gridColumnElementType.Visible = true;
            this.gridColumnElementType.VisibleIndex = 7;
            // 
            // gridColumnRepeatable
            // 
            this.gridColumnRepeatable.Caption = "Repeatable";
            this.gridColumnRepeatable.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumnRepeatable.FieldName = "IsRepeatable";
            this.gridColumnRepeatable.Name = "gridColumnRepeatable";
            this.gridColumnRepeatable.Visible = true;
            this.gridColumnRepeatable.VisibleIndex = 3;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumnControlledList
            // 
            this.gridColumnControlledList.Caption = "Controlled List";
            this.gridColumnControlledList.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumnControlledList.FieldName = "IsControlledListSet";
            this.gridColumnControlledList.Name = "gridColumnControlledList";
            this.gridColumnControlledList.Visible = true;
            this.gridColumnControlledList.VisibleIndex = 4;
            // 
            // gridColumnEditorMinLength
            // 
            this.gridColumnEditorMinLength.Caption = "Minimum Length";
            this.gridColumnEditorMinLength.FieldName = "EditorMinLength";
            this.gridColumnEditorMinLength.Name = "gridColumnEditorMinLength";
            this.gridColumnEditorMinLength.Visible = true;
            this.gridColumnEditorMinLength.VisibleIndex = 5;
            // 
            // gridColumnEditorMaxLength
            // 
            this.gridColumnEditorMaxLength.Caption = "Maximum Length";
            this.gridColumnEditorMaxLength.FieldName = "EditorMaxLength";
            this.gridColumnEditorMaxLength.Name = "gridColumnEditorMaxLength";
            this.gridColumnEditorMaxLength.Visible = true;
            this.gridColumnEditorMaxLength.VisibleIndex = 6;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowFocused = false;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ReadOnly = true;
            // 
            // cardView1
            // 
            this.cardView1.FocusedCardTopFieldIndex = 0;
            this.cardView1.GridControl = this.availableElementsGrid;
            this.cardView1.Name = "cardView1";
            // 
            // barManager
            // 
            barButtonCommandAdd.Text = "Add";
            barButtonCommandAdd.ToolTipText = "Add Selected";
            barButtonCommandAddAll.Text = "Add All";
            barButtonCommandAddAll.ToolTipText = "Add All";
            this.barManager.Commands.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommand[] {
            barButtonCommandAdd,
            barButtonCommandAddAll});
            this.barManager.CustomizeEnabled = false;
            dockableToolBarMain.Active = true;
            dockableToolBarMain.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
            barButtonLinkAdd,
            barButtonLinkAddAll});
            dockableToolBarMain.DefaultCommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
            barButtonLinkAddDefault,
            barButtonLinkAddAllDefault});
            dockableToolBarMain.DockedRow = 0;
            this.barManager.DockableToolBars.Add(dockableToolBarMain);
            this.barManager.DockableToolBarsCanClose = false;
            this.barManager.DockableToolBarsCanDockHostBottom = false;
            this.barManager.DockableToolBarsCanDockHostLeft = false;
            this.barManager.DockableToolBarsCanDockHostRight = false;
            this.barManager.DockableToolBarsCanDrag = false;
            this.barManager.DockableToolBarsCanFloat = false;
            this.barManager.DockableToolBarsHaveOptionsButtons = false;
            this.barManager.HostContainerControl = this;
            this.barManager.ImageList = this.imageListToolBarIcons;
            this.barManager.CommandClick += new ActiproSoftware.UIStudio.Bar.BarCommandLinkEventHandler(this.barManager_CommandClick);
            // 
            // imageListToolBarIcons
            // 
            this.imageListToolBarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBarIcons.ImageStream")));
            this.imageListToolBarIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBarIcons.Images.SetKeyName(0, "rm_element_add_selected.png");
            this.imageListToolBarIcons.Images.SetKeyName(1, "rm_element_add_all.png");
            // 
            // barDockArea1
            // 
            this.barDockArea1.BarManager = this.barManager;
            this.barDockArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockArea1.Location = new System.Drawing.Point(0, 25);
            this.barDockArea1.Name = "barDockArea1";
            this.barDockArea1.Size = new System.Drawing.Size(0, 450);
            this.barDockArea1.TabIndex = 1;
            this.barDockArea1.TabStop = false;
            // 
            // barDockArea2
            // 
            this.barDockArea2.BarManager = this.barManager;
            this.barDockArea2.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockArea2.Location = new System.Drawing.Point(0, 0);
            this.barDockArea2.Name = "barDockArea2";
            this.barDockArea2.Size = new System.Drawing.Size(657, 25);
            this.barDockArea2.TabIndex = 2;
            this.barDockArea2.TabStop = false;
            // 
            // barDockArea3
            // 
            this.barDockArea3.BarManager = this.barManager;
            this.barDockArea3.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockArea3.Location = new System.Drawing.Point(657, 25);
            this.barDockArea3.Name = "barDockArea3";
            this.barDockArea3.Size = new System.Drawing.Size(0, 450);
            this.barDockArea3.TabIndex = 3;
            this.barDockArea3.TabStop = false;
            // 
            // barDockArea4
            // 
            this.barDockArea4.BarManager = this.barManager;
            this.barDockArea4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockArea4.Location = new System.Drawing.Point(0, 475);
            this.barDockArea4.Name = "barDockArea4";
            this.barDockArea4.Size = new System.Drawing.Size(657, 0);
            this.barDockArea4.TabIndex = 4;
            this.barDockArea4.TabStop = false;
            // 
            // _lbNoElementsDefined
            // 
            this._lbNoElementsDefined.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._lbNoElementsDefined.AutoSize = true;
            this._lbNoElementsDefined.BackColor = System.Drawing.SystemColors.Window;
            this._lbNoElementsDefined.Location = new System.Drawing.Point(234, 244);
            this._lbNoElementsDefined.Name = "_lbNoElementsDefined";
            this._lbNoElementsDefined.Size = new System.Drawing.Size(170, 13);
            this._lbNoElementsDefined.TabIndex = 5;
            this._lbNoElementsDefined.Text = "<no metadata elements to display>";
            // 
            // AvailableElementsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lbNoElementsDefined);
            this.Controls.Add(this.availableElementsGrid);
            this.Controls.Add(this.barDockArea3);
            this.Controls.Add(this.barDockArea1);
            this.Controls.Add(this.barDockArea4);
            this.Controls.Add(this.barDockArea2);
            this.Name = "AvailableElementsList";
            this.Size = new System.Drawing.Size(657, 475);
            this.Resize += new System.EventHandler(this.AvailableElementsList_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.availableElementsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.availableElementsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl availableElementsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView availableElementsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRecommendation;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private ActiproSoftware.UIStudio.Bar.BarManager barManager;
        private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea3;
        private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea1;
        private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea4;
        private ActiproSoftware.UIStudio.Bar.BarDockArea barDockArea2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLabel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRepeatable;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnControlledList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEditorMinLength;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEditorMaxLength;
        private DevExpress.XtraGrid.Views.Card.CardView cardView1;
        private System.Windows.Forms.Label _lbNoElementsDefined;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnElementType;
        private System.Windows.Forms.ImageList imageListToolBarIcons;
    }
}
