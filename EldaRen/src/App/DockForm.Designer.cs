namespace EldaRen.App {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Resources;
    using System.Drawing;
    using System.Web;
    using ActiproSoftware.WinUICore;
    using ActiproSoftware.UIStudio;
    using ActiproSoftware.UIStudio.Bar;
    using ActiproSoftware.UIStudio.Dock;
    using ActiproSoftware.UIStudio.TabStrip;
	using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.IO;

    public partial class DockForm 
        : System.Windows.Forms.Form, IMetadataValidationTarget {
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			ActiproSoftware.UIStudio.Dock.VisualStudio2005DockRenderer dockRenderer = new ActiproSoftware.UIStudio.Dock.VisualStudio2005DockRenderer();
			ActiproSoftware.Drawing.MultiColorLinearGradient superTabButtonHotBackgroundFill = ((ActiproSoftware.Drawing.MultiColorLinearGradient)(new ActiproSoftware.Drawing.MultiColorLinearGradient()));
			ActiproSoftware.Drawing.MultiColorLinearGradient superTabButtonHotPressedBackgroundFill = ((ActiproSoftware.Drawing.MultiColorLinearGradient)(new ActiproSoftware.Drawing.MultiColorLinearGradient()));
			ActiproSoftware.UIStudio.TabStrip.VisualStudio2005DocumentWindowTabStripRenderer visualStudio2005DocumentWindowTabStripRendererTabbedMainTabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005DocumentWindowTabStripRenderer();
			ActiproSoftware.Drawing.MultiColorLinearGradient tabStripButtonHotBackgroundFill = ((ActiproSoftware.Drawing.MultiColorLinearGradient)(new ActiproSoftware.Drawing.MultiColorLinearGradient()));
			ActiproSoftware.Drawing.MultiColorLinearGradient tabStripButtonHotPressedBackgroundFill = ((ActiproSoftware.Drawing.MultiColorLinearGradient)(new ActiproSoftware.Drawing.MultiColorLinearGradient()));
			ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRendererToolWindowTabStripRenderer = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
			ActiproSoftware.Drawing.MultiColorLinearGradient tabStripButtonHotBackgroundFill2 = ((ActiproSoftware.Drawing.MultiColorLinearGradient)(new ActiproSoftware.Drawing.MultiColorLinearGradient()));
			ActiproSoftware.Drawing.MultiColorLinearGradient tabStripButtonHotPressedBackgroundFill2 = ((ActiproSoftware.Drawing.MultiColorLinearGradient)(new ActiproSoftware.Drawing.MultiColorLinearGradient()));
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileNewBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "New", "&Document", 0);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileOpenBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "Open", "&Open Document...", 22);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileSaveBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "Save", "&Save", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileSaveAsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "SaveAs", "Save &As...", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileSaveAllBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "SaveAll", "Save A&ll", 10);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand filePrintBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "Print", "&Print", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand filePrintPreviewBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "PrintPreview", "Print Pre&view", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileExitBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "Exit", "E&xit", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editUndoBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Undo", "&Undo", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editRedoBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Redo", "&Redo", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editCutBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Cut", "Cu&t", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editCopyBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Copy", "&Copy", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editPasteBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Paste", "&Paste", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editDeleteBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Delete", "&Delete", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editSelectAllBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "SelectAll", "Select &All", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editFindBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Find", "&Find and Replace in Code", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editCustomizeBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Customize", "&Customize...", 7);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand toolsOptionsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Tools", "Options", "&Options...", 8);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand helpAboutBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Help", "About", "&About...", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileNewProjectBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "NewProject", "&Project...", 4);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewCodeBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "Code", "Code", 27);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewPreviewBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "Preview", "Preview", 26);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand helpHelpBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Help", "Help", "Help", 14);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand helpCheckforUpdatesBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Help", "CheckforUpdates", "Check for Updates", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileCloseDocumentBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "CloseDocument", "&Close", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileCloseProjectBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "CloseProject", "Close Projec&t", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editIndentBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Indent", "Indent", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editOutdentBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "Outdent", "Outdent", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowTabbedBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "Tabbed", "Tabbed", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowTraditionalMDIBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "TraditionalMDI", "Traditional MDI", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowRestoreAllPanelsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "RestoreAllPanels", "Restore All Panels", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowCloseAllPanelsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "CloseAllPanels", "Close All Panels", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowFloatingBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "Floating", "Floating", 12);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowDockableBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "Dockable", "Dockable", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowAutoHideBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "Auto-Hide", "Auto-Hide", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowHideBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "Hide", "Hide", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowCascadeBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "Cascade", "Cascade", 11);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowDropDownButtonBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "Drop-DownButton", "Drop-Down Button", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand windowScrollButtonsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Window", "ScrollButtons", "Scroll Buttons", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand windowEnvironmentStyleBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("Window", "EnvironmentStyle", "Environment Style", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand windowWindowNavigationBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("Window", "WindowNavigation", "Window Navigation", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand fileOpenMenuBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("File", "OpenMenu", "Open", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileOpenProjectBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "OpenProject", "&Project", 2);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewSplitBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "Split", "Split", 24);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand filePageSetupBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "PageSetup", "Page Setup", 20);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand fileImportBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("File", "Import", "Import", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand fileWorkspaceLayoutBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("File", "WorkspaceLayout", "Workspace Layout", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileSaveWorkspaceBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "SaveWorkspace", "Save Workspace", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileLoadWorkspaceBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "LoadWorkspace", "Load Workspace", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileImportDreamweaverSiteBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ImportDreamweaverSite", "Dreamweaver Site", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editMarkLineModificationsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "MarkLineModifications", "Mark Line Modifications", 15);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand fileMainMenuBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("File", "MainMenu", "&File", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand editMainMenuBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("Edit", "MainMenu", "&Edit", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand viewMainMenuBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("View", "MainMenu", "&View", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand windowMainMenuBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("Window", "MainMenu", "&Window", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand helpMainMenuBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("Help", "MainMenu", "&Help", -1);
			ActiproSoftware.UIStudio.Bar.BarExpanderButtonCommand windowWindowListBarExpanderButtonCommand = new ActiproSoftware.UIStudio.Bar.BarExpanderButtonCommand("Window", "WindowList", "WindowList", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileSaveProjectBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "SaveProject", "Save Project", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand fileRecentProjectsBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("File", "RecentProjects", "Recent Pro&jects", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand fileRecentDocumentsBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("File", "RecentDocuments", "Recent &Documents", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand fileNewMenuBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("File", "NewMenu", "&New", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand toolsValidateBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Tools", "Validate", "&Validate", 28);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileExportToMicrosoftExcelBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ExportToMicrosoftExcel", "Export To Microsoft Excel", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand fileExportBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("File", "Export", "Export", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileExportToRtfBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ExportToRtf", "Export To Rtf", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileExportToMhtBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ExportToMht", "Export To Mht", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileExportToPdfBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ExportToPdf", "Export To Pdf", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileExportToTextFileBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ExportToTextFile", "Export To Text File", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileExportToHTMLBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ExportToHTML", "Export To HTML", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileExportToXMLBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ExportToXML", "Export To XML", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand toolsToolsBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("Tools", "Tools", "&Tools", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileConnectToFtpServerBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "ConnectToFtpServer", "Connect to FTP Server...", 3);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewComplianceBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "Compliance", "Compliance", 19);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewFTPExplorerBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "FTPExplorer", "FTP Explorer", 23);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewDocumentExplorerBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "DocumentExplorer", "Project Explorer", 5);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewGeneralBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "General", "General", 18);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editFindMetadataBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "FindMetadata", "Find Metadata", -1);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand editFindAndReplaceBarPopupButtonCommand = new ActiproSoftware.UIStudio.Bar.BarPopupButtonCommand("Edit", "FindAndReplace", "&Find and Replace", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewFullBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "Full", "Full", 25);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewElementsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "Elements", "Elements", 21);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand toolsStopOperationBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Tools", "StopOperation", "&Stop Operation", 29);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand toolsEditMetadataBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Tools", "EditMetadata", "&Global Change", 33);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand fileSaveProjectAsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("File", "SaveProjectAs", "Save Project As...", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand viewSharepointExplorerBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("View", "SharepointExplorer", "SharePoint Explorer", 30);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand toolsBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Tools", "-", "--", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand editFindandReplaceMetadataBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Edit", "FindandReplaceMetadata", "Find and Replace Metadata", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand helpBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Help", "-", "-", -1);
			ActiproSoftware.UIStudio.Bar.BarButtonCommand toolsProjectPropertiesBarButtonCommand = new ActiproSoftware.UIStudio.Bar.BarButtonCommand("Tools", "ProjectProperties", "Project Properties", -1);
			ActiproSoftware.UIStudio.Bar.BarComboBoxCommand elementSetServerBarComboBoxCommand = new ActiproSoftware.UIStudio.Bar.BarComboBoxCommand("ElementSet", "Server", "Server", -1);
			ActiproSoftware.UIStudio.Bar.BarComboBoxCommand elementSetElementSetBarComboBoxCommand = new ActiproSoftware.UIStudio.Bar.BarComboBoxCommand("ElementSet", "ElementSet", "Element Set", -1);
			ActiproSoftware.UIStudio.Bar.DockableToolBar dockableToolBarEdit = new ActiproSoftware.UIStudio.Bar.DockableToolBar("Edit");
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkEditCopy = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCopyBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkEditCut = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCutBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkEditDelete = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editDeleteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkEditFindandReplaceMetadata = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editFindandReplaceMetadataBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkEditPaste = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editPasteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkEditUndo = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editUndoBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkEditRedo = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editRedoBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink18 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCopyBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink19 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCutBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink20 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editDeleteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink21 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editFindandReplaceMetadataBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink22 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editPasteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink23 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editUndoBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink24 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editRedoBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.DockableToolBar dockableToolBarElementSet = new ActiproSoftware.UIStudio.Bar.DockableToolBar("ElementSet");
			ActiproSoftware.UIStudio.Bar.BarComboBoxLink barComboBoxLinkToolsServer = new ActiproSoftware.UIStudio.Bar.BarComboBoxLink(elementSetServerBarComboBoxCommand);
			ActiproSoftware.UIStudio.Bar.BarComboBoxLink barComboBoxLinkToolsElementSet = new ActiproSoftware.UIStudio.Bar.BarComboBoxLink(elementSetElementSetBarComboBoxCommand);
			ActiproSoftware.UIStudio.Bar.BarComboBoxLink barComboBoxLink8 = new ActiproSoftware.UIStudio.Bar.BarComboBoxLink(elementSetServerBarComboBoxCommand);
			ActiproSoftware.UIStudio.Bar.BarComboBoxLink barComboBoxLink9 = new ActiproSoftware.UIStudio.Bar.BarComboBoxLink(elementSetElementSetBarComboBoxCommand);
			ActiproSoftware.UIStudio.Bar.DockableToolBar dockableToolBarFile = new ActiproSoftware.UIStudio.Bar.DockableToolBar("File");
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFileNew = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileNewBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFileOpen = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileOpenBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFilePrint = new ActiproSoftware.UIStudio.Bar.BarButtonLink(filePrintBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFileSave = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink34 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileNewBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink35 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileOpenBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink36 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(filePrintBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink37 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.MenuBar menuBar = new ActiproSoftware.UIStudio.Bar.MenuBar("Main Menu");
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkMainMenu = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkNewMenu = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileNewMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkNew = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileNewProjectBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkNewDocument = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileNewBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkOpenMenu = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileOpenMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkOpenProject = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileOpenProjectBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkOpenFile = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileOpenBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkConnectToFTpServer = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileConnectToFtpServerBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkRecentDocuments = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileRecentDocumentsBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkProjects = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileRecentProjectsBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFileCloseDoc = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileCloseDocumentBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFileCloseProject = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileCloseProjectBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkExport = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileExportBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkExportToHTML = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToHTMLBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkExportToXML = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToXMLBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkExportToMSExcel = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToMicrosoftExcelBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkExportToTextFile = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToTextFileBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkExportToRdf = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToRtfBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkExportToMht = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToMhtBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkExportToPdf = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToPdfBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkImport = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileImportBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkImportDreamweaverSite = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileImportDreamweaverSiteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkWorkspaceLayout = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileWorkspaceLayoutBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSaveWorkspace = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveWorkspaceBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkLoadWorkspace = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileLoadWorkspaceBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSave = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSaveAs = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveAsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSaveAll = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveAllBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSavePrject = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveProjectBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSaveProjectAs = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveProjectAsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkPrint = new ActiproSoftware.UIStudio.Bar.BarButtonLink(filePrintBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkPageSetup = new ActiproSoftware.UIStudio.Bar.BarButtonLink(filePageSetupBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkPrintPreview = new ActiproSoftware.UIStudio.Bar.BarButtonLink(filePrintPreviewBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkExit = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExitBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkEditMainMenu = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(editMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink55 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editUndoBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink56 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editRedoBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink57 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCutBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkCopy = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCopyBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkPaste = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editPasteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkDelete = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editDeleteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkCustomize = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCustomizeBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkIndent = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editIndentBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkOutdent = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editOutdentBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkMarkLineModifications = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editMarkLineModificationsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSelectAll = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editSelectAllBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFindMetadataElements = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editFindandReplaceMetadataBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFindCode = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editFindBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkViewMainMenu = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(viewMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkGeneral = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewGeneralBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkProjectExplorer = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewDocumentExplorerBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkCompliance = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewComplianceBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkAvailableElements = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewElementsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFTPExplorer = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewFTPExplorerBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSharepointExplorer = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewSharepointExplorerBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkToolbars = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewPreviewBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkCode = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewCodeBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkSplit = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewSplitBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFull = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewFullBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkTools = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(toolsToolsBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink63 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsValidateBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink64 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsStopOperationBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkOperationWorkflow = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsEditMetadataBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkProperties = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsProjectPropertiesBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkOptions = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsOptionsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkWindowMainMenu = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(windowMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkRestoreAllPanels = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowRestoreAllPanelsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkCloseAllPanels = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowCloseAllPanelsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkFloating = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowFloatingBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkDocking = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowDockableBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkAutoHide = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowAutoHideBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkHide = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowHideBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarExpanderButtonLink barExpanderButtonLink = new ActiproSoftware.UIStudio.Bar.BarExpanderButtonLink(windowWindowListBarExpanderButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkHelp = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(helpMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink84 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(helpHelpBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink85 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(helpCheckforUpdatesBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink86 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(helpAboutBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkMainMenu2 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkNewMenu2 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileNewMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink89 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileNewProjectBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink90 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileNewBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkOpenMenu2 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileOpenMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink91 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileOpenProjectBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink92 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileOpenBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink93 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileConnectToFtpServerBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkRecentDocuments2 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileRecentDocumentsBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkProjects2 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileRecentProjectsBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink96 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileCloseDocumentBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink97 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileCloseProjectBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkExport2 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileExportBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink98 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToHTMLBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink99 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToXMLBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink100 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToMicrosoftExcelBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink101 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToTextFileBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink102 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToRtfBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink103 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToMhtBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink104 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExportToPdfBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkImport2 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileImportBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink105 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileImportDreamweaverSiteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLinkWorkspaceLayout2 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(fileWorkspaceLayoutBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink106 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveWorkspaceBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink107 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileLoadWorkspaceBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink108 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink109 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveAsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink110 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveAllBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink111 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveProjectBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink112 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileSaveProjectAsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink113 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(filePrintBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink114 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(filePageSetupBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink115 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(filePrintPreviewBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink116 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(fileExitBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLink35 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(editMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink117 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editUndoBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink118 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editRedoBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink119 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCutBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink120 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCopyBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink121 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editPasteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink122 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editDeleteBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink123 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editCustomizeBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink124 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editIndentBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink125 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editOutdentBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink126 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editMarkLineModificationsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink127 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editSelectAllBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink128 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editFindandReplaceMetadataBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink129 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(editFindBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLink36 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(viewMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink130 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewGeneralBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink131 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewDocumentExplorerBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink132 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewComplianceBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink133 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewElementsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink134 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewFTPExplorerBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink135 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewSharepointExplorerBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink136 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewPreviewBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink137 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewCodeBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink138 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewSplitBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink139 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(viewFullBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLink37 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(toolsToolsBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink140 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsValidateBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink141 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsStopOperationBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink142 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsEditMetadataBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink143 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsProjectPropertiesBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink144 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsOptionsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLink38 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(windowMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink145 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowRestoreAllPanelsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink146 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowCloseAllPanelsBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink147 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowFloatingBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink148 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowDockableBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink149 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowAutoHideBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink150 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowHideBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarExpanderButtonLink barExpanderButtonLink2 = new ActiproSoftware.UIStudio.Bar.BarExpanderButtonLink(windowWindowListBarExpanderButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarPopupButtonLink barPopupButtonLink39 = new ActiproSoftware.UIStudio.Bar.BarPopupButtonLink(helpMainMenuBarPopupButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink151 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(helpHelpBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink152 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(helpCheckforUpdatesBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink153 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(helpAboutBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.DockableToolBar dockableToolBarTools = new ActiproSoftware.UIStudio.Bar.DockableToolBar("Tools");
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink154 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsValidateBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink155 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsStopOperationBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLinkOperationFlow = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsEditMetadataBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink156 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsValidateBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink157 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsStopOperationBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink158 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(toolsEditMetadataBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.PopupMenu popupMenuToolWindowContext = new ActiproSoftware.UIStudio.Bar.PopupMenu("ToolWindowContextMenu");
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink159 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowFloatingBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink160 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowDockableBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink161 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowAutoHideBarButtonCommand);
			ActiproSoftware.UIStudio.Bar.BarButtonLink barButtonLink162 = new ActiproSoftware.UIStudio.Bar.BarButtonLink(windowHideBarButtonCommand);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DockForm));
			this.dockManager = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu = new ActiproSoftware.WinUICore.OwnerDrawMainMenu();
			this.toolBarImageList = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.reportingToolWindow = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.validationResultsList = new EldaRen.Controls.ValidationResultsList();
			this.contextMenuTreeView = new ActiproSoftware.WinUICore.OwnerDrawContextMenu();
			this.contextMenuItemDelete = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.projectexplorerToolWindow = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.ctlExplorer = new EldaRen.Controls.ctlProjectExplorer();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.barDockArea1 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
			this.barManager = new ActiproSoftware.UIStudio.Bar.BarManager(this.components);
			this.barDockArea2 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
			this.barDockArea3 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
			this.barDockArea4 = new ActiproSoftware.UIStudio.Bar.BarDockArea();
			this.generalReportingToolWindow = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.generalReportingWindow = new EldaRen.Controls.GeneralReportingWindow();
			this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.ftpExplorerToolWindow = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.ftpExplorer1 = new EldaRen.Controls.FtpExplorer();
			this.elementsPanel = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.availableElementsList = new EldaRen.Controls.AvailableElementsList();
			this.redoNames = new System.Windows.Forms.ContextMenu();
			this.redoName1MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.redoName2MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.redoName3MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.redoName4MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.redoName5MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.undoNames = new System.Windows.Forms.ContextMenu();
			this.undoName1MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.undoName2MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.undoName3MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.undoName4MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.undoName5MenuItem = new ActiproSoftware.WinUICore.OwnerDrawMenuItem();
			this.sharepointExplorerToolWindow = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.sharepointExplorer = new EldaRen.Controls.SharepointExplorer();
			this.toolWindowContainer4 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
			this.reportingToolWindow.SuspendLayout();
			this.projectexplorerToolWindow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.generalReportingToolWindow.SuspendLayout();
			this.ftpExplorerToolWindow.SuspendLayout();
			this.elementsPanel.SuspendLayout();
			this.sharepointExplorerToolWindow.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockManager
			// 
			superTabButtonHotBackgroundFill.Angle = 90;
			superTabButtonHotBackgroundFill.EndColor = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255)));
			superTabButtonHotBackgroundFill.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
																																																										new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255))), 0.5f)};
			superTabButtonHotBackgroundFill.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255)));
			dockRenderer.DockContainerTitleBarButtonHotBackgroundFill = superTabButtonHotBackgroundFill;
			superTabButtonHotPressedBackgroundFill.Angle = 90;
			superTabButtonHotPressedBackgroundFill.EndColor = System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255)));
			superTabButtonHotPressedBackgroundFill.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
																																																												new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255))), 0.5f)};
			superTabButtonHotPressedBackgroundFill.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255)));
			dockRenderer.DockContainerTitleBarButtonHotPressedBackgroundFill = superTabButtonHotPressedBackgroundFill;
			this.dockManager.DockRenderer = dockRenderer;
			this.dockManager.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.TabbedMdi;
			this.dockManager.HostContainerControl = this;
			this.dockManager.ImageList = this.imageList;
			tabStripButtonHotBackgroundFill.Angle = 90;
			tabStripButtonHotBackgroundFill.EndColor = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255)));
			tabStripButtonHotBackgroundFill.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
																																																											 new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255))), 0.5f)};
			tabStripButtonHotBackgroundFill.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255)));
			visualStudio2005DocumentWindowTabStripRendererTabbedMainTabStripRenderer.TabStripButtonHotBackgroundFill = tabStripButtonHotBackgroundFill;
			tabStripButtonHotPressedBackgroundFill.Angle = 90;
			tabStripButtonHotPressedBackgroundFill.EndColor = System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255)));
			tabStripButtonHotPressedBackgroundFill.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
																																																													new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255))), 0.5f)};
			tabStripButtonHotPressedBackgroundFill.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255)));
			visualStudio2005DocumentWindowTabStripRendererTabbedMainTabStripRenderer.TabStripButtonHotPressedBackgroundFill = tabStripButtonHotPressedBackgroundFill;
			this.dockManager.TabbedMdiContainerTabStripRenderer = visualStudio2005DocumentWindowTabStripRendererTabbedMainTabStripRenderer;
			this.dockManager.TabbedMdiTabImagesVisible = true;
			tabStripButtonHotBackgroundFill2.Angle = 90;
			tabStripButtonHotBackgroundFill2.EndColor = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255)));
			tabStripButtonHotBackgroundFill2.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
																																																												 new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255))), 0.5f)};
			tabStripButtonHotBackgroundFill2.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(193)), ((System.Byte)(224)), ((System.Byte)(255)));
			visualStudio2005ToolWindowTabStripRendererToolWindowTabStripRenderer.TabStripButtonHotBackgroundFill = tabStripButtonHotBackgroundFill2;
			tabStripButtonHotPressedBackgroundFill2.Angle = 90;
			tabStripButtonHotPressedBackgroundFill2.EndColor = System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255)));
			tabStripButtonHotPressedBackgroundFill2.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
																																																														new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255))), 0.5f)};
			tabStripButtonHotPressedBackgroundFill2.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(163)), ((System.Byte)(209)), ((System.Byte)(255)));
			visualStudio2005ToolWindowTabStripRendererToolWindowTabStripRenderer.TabStripButtonHotPressedBackgroundFill = tabStripButtonHotPressedBackgroundFill2;
			this.dockManager.ToolWindowContainerTabStripRenderer = visualStudio2005ToolWindowTabStripRendererToolWindowTabStripRenderer;
			this.dockManager.ActiveFilesContextMenu += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowContextMenuEventHandler(this.dockManager_ActiveFilesContextMenu);
			this.dockManager.AutoHideToolWindowDisplaying += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_AutoHideToolWindowDisplaying);
			this.dockManager.AutoHideToolWindowHiding += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_AutoHideToolWindowHiding);
			this.dockManager.LoadCustomToolWindowLayoutData += new ActiproSoftware.UIStudio.Dock.DockLoadCustomToolWindowLayoutDataEventHandler(this.dockManager_LoadCustomToolWindowLayoutData);
			this.dockManager.NextWindowNavigationSelectionChanged += new ActiproSoftware.UIStudio.Dock.NextWindowNavigationEventHandler(this.dockManager_NextWindowNavigationSelectionChanged);
			this.dockManager.SaveCustomToolWindowLayoutData += new ActiproSoftware.UIStudio.Dock.DockSaveCustomToolWindowLayoutDataEventHandler(this.dockManager_SaveCustomToolWindowLayoutData);
			this.dockManager.SelectedDocumentChanged += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_SelectedDocumentChanged);
			this.dockManager.ToolWindowDragged += new System.EventHandler(this.dockManager_ToolWindowDragged);
			this.dockManager.ToolWindowDragging += new System.ComponentModel.CancelEventHandler(this.dockManager_ToolWindowDragging);
			this.dockManager.ToolWindowLayoutLoaded += new System.EventHandler(this.dockManager_ToolWindowLayoutLoaded);
			this.dockManager.ToolWindowLayoutLoading += new System.EventHandler(this.dockManager_ToolWindowLayoutLoading);
			this.dockManager.WindowActivated += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_WindowActivated);
			this.dockManager.WindowActivating += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_WindowActivating);
			this.dockManager.WindowClosed += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_WindowClosed);
			this.dockManager.WindowClosing += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowClosingEventHandler(this.dockManager_WindowClosing);
			this.dockManager.WindowContextMenu += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowContextMenuEventHandler(this.dockManager_WindowContextMenu);
			this.dockManager.WindowCreated += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_WindowCreated);
			this.dockManager.WindowDisposed += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_WindowDisposed);
			this.dockManager.WindowFocused += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_WindowFocused);
			this.dockManager.WindowInitializing += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_WindowInitializing);
			this.dockManager.WindowTabToolTipDisplaying += new ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventHandler(this.dockManager_WindowTabToolTipDisplaying);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "rm_general_info_panel.png");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			this.imageList.Images.SetKeyName(4, "rm_compliance_validation.png");
			this.imageList.Images.SetKeyName(5, "rm_project_explorer.png");
			this.imageList.Images.SetKeyName(6, "rm_ftp_explorer.png");
			this.imageList.Images.SetKeyName(7, "rm_element_panel.png");
			this.imageList.Images.SetKeyName(8, "sharepoint_panel_icon.png");
			// 
			// mainMenu
			// 
			this.mainMenu.ImageList = this.toolBarImageList;
			// 
			// toolBarImageList
			// 
			this.toolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolBarImageList.ImageStream")));
			this.toolBarImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.toolBarImageList.Images.SetKeyName(0, "RM_New_Document.png");
			this.toolBarImageList.Images.SetKeyName(1, "RM_open_folder.png");
			this.toolBarImageList.Images.SetKeyName(2, "rm_open_project.png");
			this.toolBarImageList.Images.SetKeyName(3, "rm_connect_ftp_server.png");
			this.toolBarImageList.Images.SetKeyName(4, "RM_New_Project.png");
			this.toolBarImageList.Images.SetKeyName(5, "rm_project_explorer.png");
			this.toolBarImageList.Images.SetKeyName(6, "rm_change_element_set.png");
			this.toolBarImageList.Images.SetKeyName(7, "rm_customize.png");
			this.toolBarImageList.Images.SetKeyName(8, "rm_tools_options.png");
			this.toolBarImageList.Images.SetKeyName(9, "RM_saveHS.png");
			this.toolBarImageList.Images.SetKeyName(10, "RM_SaveAllHS.png");
			this.toolBarImageList.Images.SetKeyName(11, "RM_CascadeWindowsHS.png");
			this.toolBarImageList.Images.SetKeyName(12, "RM_Floating_WindowsHS.png");
			this.toolBarImageList.Images.SetKeyName(13, "RM_Vetical_ArrangeWindowsHS.png");
			this.toolBarImageList.Images.SetKeyName(14, "RM_Help.png");
			this.toolBarImageList.Images.SetKeyName(15, "RM_MarkLineModificationsHS.png");
			this.toolBarImageList.Images.SetKeyName(16, "RM_PrintSetupHS.png");
			this.toolBarImageList.Images.SetKeyName(17, "RM_Properties.png");
			this.toolBarImageList.Images.SetKeyName(18, "rm_general_info_panel.png");
			this.toolBarImageList.Images.SetKeyName(19, "rm_compliance_validation.png");
			this.toolBarImageList.Images.SetKeyName(20, "rm_file_print_page_setup.png");
			this.toolBarImageList.Images.SetKeyName(21, "rm_element_panel.png");
			this.toolBarImageList.Images.SetKeyName(22, "rm_file_open_document.png");
			this.toolBarImageList.Images.SetKeyName(23, "rm_ftp_explorer.png");
			this.toolBarImageList.Images.SetKeyName(24, "rm_view_split.png");
			this.toolBarImageList.Images.SetKeyName(25, "rm_view_full.png");
			this.toolBarImageList.Images.SetKeyName(26, "rm_view_preview.png");
			this.toolBarImageList.Images.SetKeyName(27, "rm_view_source_code.png");
			this.toolBarImageList.Images.SetKeyName(28, "validate.ico");
			this.toolBarImageList.Images.SetKeyName(29, "stop_operation.ico");
			this.toolBarImageList.Images.SetKeyName(30, "rm_sharepoint_explorer.png");
			this.toolBarImageList.Images.SetKeyName(31, "rm_global_changes.png");
			this.toolBarImageList.Images.SetKeyName(32, "rm_global_changes_v2.png");
			this.toolBarImageList.Images.SetKeyName(33, "rm_global_changes_v3.png");
			this.toolBarImageList.Images.SetKeyName(34, "rm_tools_manage_element_set.png");
			// 
			// reportingToolWindow
			// 
			this.reportingToolWindow.Controls.Add(this.validationResultsList);
			resources.ApplyResources(this.reportingToolWindow, "reportingToolWindow");
			this.reportingToolWindow.DockedSize = new System.Drawing.Size(78, 219);
			this.reportingToolWindow.DockManager = this.dockManager;
			this.reportingToolWindow.Image = ((System.Drawing.Image)(resources.GetObject("reportingToolWindow.Image")));
			this.reportingToolWindow.ImageIndex = 4;
			this.reportingToolWindow.Key = "Compliance";
			this.reportingToolWindow.Name = "reportingToolWindow";
			// 
			// validationResultsList
			// 
			this.validationResultsList.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.validationResultsList, "validationResultsList");
			this.validationResultsList.Name = "validationResultsList";
			this.validationResultsList.ValidationResults = null;
			// 
			// contextMenuTreeView
			// 
			this.contextMenuTreeView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                              this.contextMenuItemDelete});
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Index = 0;
			this.contextMenuItemDelete.OwnerDraw = true;
			resources.ApplyResources(this.contextMenuItemDelete, "contextMenuItemDelete");
			// 
			// projectexplorerToolWindow
			// 
			this.projectexplorerToolWindow.Controls.Add(this.ctlExplorer);
			resources.ApplyResources(this.projectexplorerToolWindow, "projectexplorerToolWindow");
			this.projectexplorerToolWindow.DockedSize = new System.Drawing.Size(213, 100);
			this.projectexplorerToolWindow.DockManager = this.dockManager;
			this.projectexplorerToolWindow.Image = ((System.Drawing.Image)(resources.GetObject("projectexplorerToolWindow.Image")));
			this.projectexplorerToolWindow.ImageIndex = 5;
			this.projectexplorerToolWindow.Key = "Project Explorer";
			this.projectexplorerToolWindow.Name = "projectexplorerToolWindow";
			this.projectexplorerToolWindow.SizeChanged += new System.EventHandler(this.projectexplorerToolWindow_SizeChanged);
			// 
			// ctlExplorer
			// 
			resources.ApplyResources(this.ctlExplorer, "ctlExplorer");
			this.ctlExplorer.BackColor = System.Drawing.SystemColors.Window;
			this.ctlExplorer.DefaultRootPath = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
			this.ctlExplorer.Name = "ctlExplorer";
			// 
			// barDockArea1
			// 
			this.barDockArea1.BarManager = this.barManager;
			resources.ApplyResources(this.barDockArea1, "barDockArea1");
			this.barDockArea1.Name = "barDockArea1";
			this.barDockArea1.TabStop = false;
			// 
			// barManager
			// 
			fileNewBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N))))});
			resources.ApplyResources(fileNewBarButtonCommand, "fileNewBarButtonCommand");
			fileOpenBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O))))});
			resources.ApplyResources(fileOpenBarButtonCommand, "fileOpenBarButtonCommand");
			fileSaveBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("fileSaveBarButtonCommand.Image")));
			fileSaveBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S))))});
			resources.ApplyResources(fileSaveBarButtonCommand, "fileSaveBarButtonCommand");
			fileSaveAsBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S))))});
			resources.ApplyResources(fileSaveAsBarButtonCommand, "fileSaveAsBarButtonCommand");
			resources.ApplyResources(fileSaveAllBarButtonCommand, "fileSaveAllBarButtonCommand");
			filePrintBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("filePrintBarButtonCommand.Image")));
			filePrintBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P))))});
			resources.ApplyResources(filePrintBarButtonCommand, "filePrintBarButtonCommand");
			filePrintPreviewBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("filePrintPreviewBarButtonCommand.Image")));
			resources.ApplyResources(filePrintPreviewBarButtonCommand, "filePrintPreviewBarButtonCommand");
			resources.ApplyResources(fileExitBarButtonCommand, "fileExitBarButtonCommand");
			editUndoBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("editUndoBarButtonCommand.Image")));
			editUndoBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z))))});
			resources.ApplyResources(editUndoBarButtonCommand, "editUndoBarButtonCommand");
			editRedoBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("editRedoBarButtonCommand.Image")));
			editRedoBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y))), false)});
			resources.ApplyResources(editRedoBarButtonCommand, "editRedoBarButtonCommand");
			editCutBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("editCutBarButtonCommand.Image")));
			editCutBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X))))});
			resources.ApplyResources(editCutBarButtonCommand, "editCutBarButtonCommand");
			editCopyBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("editCopyBarButtonCommand.Image")));
			editCopyBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C))))});
			resources.ApplyResources(editCopyBarButtonCommand, "editCopyBarButtonCommand");
			editPasteBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("editPasteBarButtonCommand.Image")));
			editPasteBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V))))});
			resources.ApplyResources(editPasteBarButtonCommand, "editPasteBarButtonCommand");
			editDeleteBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("editDeleteBarButtonCommand.Image")));
			editDeleteBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, System.Windows.Forms.Keys.Delete, false)});
			resources.ApplyResources(editDeleteBarButtonCommand, "editDeleteBarButtonCommand");
			editSelectAllBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A))), false)});
			resources.ApplyResources(editSelectAllBarButtonCommand, "editSelectAllBarButtonCommand");
			editFindBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("editFindBarButtonCommand.Image")));
			resources.ApplyResources(editFindBarButtonCommand, "editFindBarButtonCommand");
			resources.ApplyResources(editCustomizeBarButtonCommand, "editCustomizeBarButtonCommand");
			resources.ApplyResources(toolsOptionsBarButtonCommand, "toolsOptionsBarButtonCommand");
			resources.ApplyResources(helpAboutBarButtonCommand, "helpAboutBarButtonCommand");
			fileNewProjectBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.N))))});
			resources.ApplyResources(fileNewProjectBarButtonCommand, "fileNewProjectBarButtonCommand");
			viewCodeBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D7))))});
			resources.ApplyResources(viewCodeBarButtonCommand, "viewCodeBarButtonCommand");
			resources.ApplyResources(viewPreviewBarButtonCommand, "viewPreviewBarButtonCommand");
			resources.ApplyResources(helpHelpBarButtonCommand, "helpHelpBarButtonCommand");
			resources.ApplyResources(helpCheckforUpdatesBarButtonCommand, "helpCheckforUpdatesBarButtonCommand");
			resources.ApplyResources(fileCloseDocumentBarButtonCommand, "fileCloseDocumentBarButtonCommand");
			resources.ApplyResources(fileCloseProjectBarButtonCommand, "fileCloseProjectBarButtonCommand");
			resources.ApplyResources(editIndentBarButtonCommand, "editIndentBarButtonCommand");
			resources.ApplyResources(editOutdentBarButtonCommand, "editOutdentBarButtonCommand");
			resources.ApplyResources(windowTabbedBarButtonCommand, "windowTabbedBarButtonCommand");
			resources.ApplyResources(windowTraditionalMDIBarButtonCommand, "windowTraditionalMDIBarButtonCommand");
			resources.ApplyResources(windowRestoreAllPanelsBarButtonCommand, "windowRestoreAllPanelsBarButtonCommand");
			resources.ApplyResources(windowCloseAllPanelsBarButtonCommand, "windowCloseAllPanelsBarButtonCommand");
			resources.ApplyResources(windowFloatingBarButtonCommand, "windowFloatingBarButtonCommand");
			resources.ApplyResources(windowDockableBarButtonCommand, "windowDockableBarButtonCommand");
			resources.ApplyResources(windowAutoHideBarButtonCommand, "windowAutoHideBarButtonCommand");
			resources.ApplyResources(windowHideBarButtonCommand, "windowHideBarButtonCommand");
			resources.ApplyResources(windowCascadeBarButtonCommand, "windowCascadeBarButtonCommand");
			resources.ApplyResources(windowDropDownButtonBarButtonCommand, "windowDropDownButtonBarButtonCommand");
			resources.ApplyResources(windowScrollButtonsBarButtonCommand, "windowScrollButtonsBarButtonCommand");
			resources.ApplyResources(windowEnvironmentStyleBarPopupButtonCommand, "windowEnvironmentStyleBarPopupButtonCommand");
			resources.ApplyResources(windowWindowNavigationBarPopupButtonCommand, "windowWindowNavigationBarPopupButtonCommand");
			resources.ApplyResources(fileOpenMenuBarPopupButtonCommand, "fileOpenMenuBarPopupButtonCommand");
			fileOpenProjectBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.O))))});
			resources.ApplyResources(fileOpenProjectBarButtonCommand, "fileOpenProjectBarButtonCommand");
			viewSplitBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D8))))});
			resources.ApplyResources(viewSplitBarButtonCommand, "viewSplitBarButtonCommand");
			resources.ApplyResources(filePageSetupBarButtonCommand, "filePageSetupBarButtonCommand");
			resources.ApplyResources(fileImportBarPopupButtonCommand, "fileImportBarPopupButtonCommand");
			resources.ApplyResources(fileWorkspaceLayoutBarPopupButtonCommand, "fileWorkspaceLayoutBarPopupButtonCommand");
			resources.ApplyResources(fileSaveWorkspaceBarButtonCommand, "fileSaveWorkspaceBarButtonCommand");
			resources.ApplyResources(fileLoadWorkspaceBarButtonCommand, "fileLoadWorkspaceBarButtonCommand");
			resources.ApplyResources(fileImportDreamweaverSiteBarButtonCommand, "fileImportDreamweaverSiteBarButtonCommand");
			editMarkLineModificationsBarButtonCommand.Checkable = true;
			resources.ApplyResources(editMarkLineModificationsBarButtonCommand, "editMarkLineModificationsBarButtonCommand");
			resources.ApplyResources(fileMainMenuBarPopupButtonCommand, "fileMainMenuBarPopupButtonCommand");
			resources.ApplyResources(editMainMenuBarPopupButtonCommand, "editMainMenuBarPopupButtonCommand");
			resources.ApplyResources(viewMainMenuBarPopupButtonCommand, "viewMainMenuBarPopupButtonCommand");
			resources.ApplyResources(windowMainMenuBarPopupButtonCommand, "windowMainMenuBarPopupButtonCommand");
			resources.ApplyResources(helpMainMenuBarPopupButtonCommand, "helpMainMenuBarPopupButtonCommand");
			resources.ApplyResources(windowWindowListBarExpanderButtonCommand, "windowWindowListBarExpanderButtonCommand");
			fileSaveProjectBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("fileSaveProjectBarButtonCommand.Image")));
			resources.ApplyResources(fileSaveProjectBarButtonCommand, "fileSaveProjectBarButtonCommand");
			resources.ApplyResources(fileRecentProjectsBarPopupButtonCommand, "fileRecentProjectsBarPopupButtonCommand");
			resources.ApplyResources(fileRecentDocumentsBarPopupButtonCommand, "fileRecentDocumentsBarPopupButtonCommand");
			resources.ApplyResources(fileNewMenuBarPopupButtonCommand, "fileNewMenuBarPopupButtonCommand");
			toolsValidateBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, System.Windows.Forms.Keys.F5)});
			resources.ApplyResources(toolsValidateBarButtonCommand, "toolsValidateBarButtonCommand");
			resources.ApplyResources(fileExportToMicrosoftExcelBarButtonCommand, "fileExportToMicrosoftExcelBarButtonCommand");
			resources.ApplyResources(fileExportBarPopupButtonCommand, "fileExportBarPopupButtonCommand");
			resources.ApplyResources(fileExportToRtfBarButtonCommand, "fileExportToRtfBarButtonCommand");
			resources.ApplyResources(fileExportToMhtBarButtonCommand, "fileExportToMhtBarButtonCommand");
			resources.ApplyResources(fileExportToPdfBarButtonCommand, "fileExportToPdfBarButtonCommand");
			resources.ApplyResources(fileExportToTextFileBarButtonCommand, "fileExportToTextFileBarButtonCommand");
			resources.ApplyResources(fileExportToHTMLBarButtonCommand, "fileExportToHTMLBarButtonCommand");
			resources.ApplyResources(fileExportToXMLBarButtonCommand, "fileExportToXMLBarButtonCommand");
			resources.ApplyResources(toolsToolsBarPopupButtonCommand, "toolsToolsBarPopupButtonCommand");
			resources.ApplyResources(fileConnectToFtpServerBarButtonCommand, "fileConnectToFtpServerBarButtonCommand");
			viewComplianceBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3))))});
			resources.ApplyResources(viewComplianceBarButtonCommand, "viewComplianceBarButtonCommand");
			viewFTPExplorerBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5))))});
			resources.ApplyResources(viewFTPExplorerBarButtonCommand, "viewFTPExplorerBarButtonCommand");
			viewDocumentExplorerBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2))))});
			resources.ApplyResources(viewDocumentExplorerBarButtonCommand, "viewDocumentExplorerBarButtonCommand");
			viewGeneralBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1))))});
			resources.ApplyResources(viewGeneralBarButtonCommand, "viewGeneralBarButtonCommand");
			editFindMetadataBarButtonCommand.Enabled = false;
			resources.ApplyResources(editFindMetadataBarButtonCommand, "editFindMetadataBarButtonCommand");
			resources.ApplyResources(editFindAndReplaceBarPopupButtonCommand, "editFindAndReplaceBarPopupButtonCommand");
			viewFullBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D9))))});
			resources.ApplyResources(viewFullBarButtonCommand, "viewFullBarButtonCommand");
			viewElementsBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4))))});
			resources.ApplyResources(viewElementsBarButtonCommand, "viewElementsBarButtonCommand");
			toolsStopOperationBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, System.Windows.Forms.Keys.Escape)});
			resources.ApplyResources(toolsStopOperationBarButtonCommand, "toolsStopOperationBarButtonCommand");
			toolsEditMetadataBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G))))});
			resources.ApplyResources(toolsEditMetadataBarButtonCommand, "toolsEditMetadataBarButtonCommand");
			resources.ApplyResources(fileSaveProjectAsBarButtonCommand, "fileSaveProjectAsBarButtonCommand");
			viewSharepointExplorerBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D6))))});
			resources.ApplyResources(viewSharepointExplorerBarButtonCommand, "viewSharepointExplorerBarButtonCommand");
			resources.ApplyResources(toolsBarButtonCommand, "toolsBarButtonCommand");
			editFindandReplaceMetadataBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("editFindandReplaceMetadataBarButtonCommand.Image")));
			editFindandReplaceMetadataBarButtonCommand.KeyboardShortcuts.AddRange(new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut[] {
																								new ActiproSoftware.UIStudio.Bar.BarKeyboardShortcut(((string)(null)), System.Windows.Forms.Keys.None, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F))))});
			resources.ApplyResources(editFindandReplaceMetadataBarButtonCommand, "editFindandReplaceMetadataBarButtonCommand");
			resources.ApplyResources(helpBarButtonCommand, "helpBarButtonCommand");
			toolsProjectPropertiesBarButtonCommand.Image = ((System.Drawing.Image)(resources.GetObject("toolsProjectPropertiesBarButtonCommand.Image")));
			resources.ApplyResources(toolsProjectPropertiesBarButtonCommand, "toolsProjectPropertiesBarButtonCommand");
			resources.ApplyResources(elementSetServerBarComboBoxCommand, "elementSetServerBarComboBoxCommand");
			elementSetServerBarComboBoxCommand.Width = 225;
			resources.ApplyResources(elementSetElementSetBarComboBoxCommand, "elementSetElementSetBarComboBoxCommand");
			elementSetElementSetBarComboBoxCommand.Width = 420;
			this.barManager.Commands.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommand[] {
                                                                                                        fileNewBarButtonCommand,
                                                                                                        fileOpenBarButtonCommand,
                                                                                                        fileSaveBarButtonCommand,
                                                                                                        fileSaveAsBarButtonCommand,
                                                                                                        fileSaveAllBarButtonCommand,
                                                                                                        filePrintBarButtonCommand,
                                                                                                        filePrintPreviewBarButtonCommand,
                                                                                                        fileExitBarButtonCommand,
                                                                                                        editUndoBarButtonCommand,
                                                                                                        editRedoBarButtonCommand,
                                                                                                        editCutBarButtonCommand,
                                                                                                        editCopyBarButtonCommand,
                                                                                                        editPasteBarButtonCommand,
                                                                                                        editDeleteBarButtonCommand,
                                                                                                        editSelectAllBarButtonCommand,
                                                                                                        editFindBarButtonCommand,
                                                                                                        editCustomizeBarButtonCommand,
                                                                                                        toolsOptionsBarButtonCommand,
                                                                                                        helpAboutBarButtonCommand,
                                                                                                        fileNewProjectBarButtonCommand,
                                                                                                        viewCodeBarButtonCommand,
                                                                                                        viewPreviewBarButtonCommand,
                                                                                                        helpHelpBarButtonCommand,
                                                                                                        helpCheckforUpdatesBarButtonCommand,
                                                                                                        fileCloseDocumentBarButtonCommand,
                                                                                                        fileCloseProjectBarButtonCommand,
                                                                                                        editIndentBarButtonCommand,
                                                                                                        editOutdentBarButtonCommand,
                                                                                                        windowTabbedBarButtonCommand,
                                                                                                        windowTraditionalMDIBarButtonCommand,
                                                                                                        windowRestoreAllPanelsBarButtonCommand,
                                                                                                        windowCloseAllPanelsBarButtonCommand,
                                                                                                        windowFloatingBarButtonCommand,
                                                                                                        windowDockableBarButtonCommand,
                                                                                                        windowAutoHideBarButtonCommand,
                                                                                                        windowHideBarButtonCommand,
                                                                                                        windowCascadeBarButtonCommand,
                                                                                                        windowDropDownButtonBarButtonCommand,
                                                                                                        windowScrollButtonsBarButtonCommand,
                                                                                                        windowEnvironmentStyleBarPopupButtonCommand,
                                                                                                        windowWindowNavigationBarPopupButtonCommand,
                                                                                                        fileOpenMenuBarPopupButtonCommand,
                                                                                                        fileOpenProjectBarButtonCommand,
                                                                                                        viewSplitBarButtonCommand,
                                                                                                        filePageSetupBarButtonCommand,
                                                                                                        fileImportBarPopupButtonCommand,
                                                                                                        fileWorkspaceLayoutBarPopupButtonCommand,
                                                                                                        fileSaveWorkspaceBarButtonCommand,
                                                                                                        fileLoadWorkspaceBarButtonCommand,
                                                                                                        fileImportDreamweaverSiteBarButtonCommand,
                                                                                                        editMarkLineModificationsBarButtonCommand,
                                                                                                        fileMainMenuBarPopupButtonCommand,
                                                                                                        editMainMenuBarPopupButtonCommand,
                                                                                                        viewMainMenuBarPopupButtonCommand,
                                                                                                        windowMainMenuBarPopupButtonCommand,
                                                                                                        helpMainMenuBarPopupButtonCommand,
                                                                                                        windowWindowListBarExpanderButtonCommand,
                                                                                                        fileSaveProjectBarButtonCommand,
                                                                                                        fileRecentProjectsBarPopupButtonCommand,
                                                                                                        fileRecentDocumentsBarPopupButtonCommand,
                                                                                                        fileNewMenuBarPopupButtonCommand,
                                                                                                        toolsValidateBarButtonCommand,
                                                                                                        fileExportToMicrosoftExcelBarButtonCommand,
                                                                                                        fileExportBarPopupButtonCommand,
                                                                                                        fileExportToRtfBarButtonCommand,
                                                                                                        fileExportToMhtBarButtonCommand,
                                                                                                        fileExportToPdfBarButtonCommand,
                                                                                                        fileExportToTextFileBarButtonCommand,
                                                                                                        fileExportToHTMLBarButtonCommand,
                                                                                                        fileExportToXMLBarButtonCommand,
                                                                                                        toolsToolsBarPopupButtonCommand,
                                                                                                        fileConnectToFtpServerBarButtonCommand,
                                                                                                        viewComplianceBarButtonCommand,
                                                                                                        viewFTPExplorerBarButtonCommand,
                                                                                                        viewDocumentExplorerBarButtonCommand,
                                                                                                        viewGeneralBarButtonCommand,
                                                                                                        editFindMetadataBarButtonCommand,
                                                                                                        editFindAndReplaceBarPopupButtonCommand,
                                                                                                        viewFullBarButtonCommand,
                                                                                                        viewElementsBarButtonCommand,
                                                                                                        toolsStopOperationBarButtonCommand,
                                                                                                        toolsEditMetadataBarButtonCommand,
                                                                                                        fileSaveProjectAsBarButtonCommand,
                                                                                                        viewSharepointExplorerBarButtonCommand,
                                                                                                        toolsBarButtonCommand,
                                                                                                        editFindandReplaceMetadataBarButtonCommand,
                                                                                                        helpBarButtonCommand,
                                                                                                        toolsProjectPropertiesBarButtonCommand,
                                                                                                        elementSetServerBarComboBoxCommand,
                                                                                                        elementSetElementSetBarComboBoxCommand});
			dockableToolBarEdit.Active = true;
			dockableToolBarEdit.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                  barButtonLinkEditCopy,
                                                                                                                  barButtonLinkEditCut,
                                                                                                                  barButtonLinkEditDelete,
                                                                                                                  barButtonLinkEditFindandReplaceMetadata,
                                                                                                                  barButtonLinkEditPaste,
                                                                                                                  barButtonLinkEditUndo,
                                                                                                                  barButtonLinkEditRedo});
			dockableToolBarEdit.DefaultCommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                        barButtonLink18,
                                                                                                                        barButtonLink19,
                                                                                                                        barButtonLink20,
                                                                                                                        barButtonLink21,
                                                                                                                        barButtonLink22,
                                                                                                                        barButtonLink23,
                                                                                                                        barButtonLink24});
			dockableToolBarEdit.DockedColumn = 1;
			dockableToolBarEdit.DockedRow = 1;
			dockableToolBarElementSet.Active = true;
			dockableToolBarElementSet.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                        barComboBoxLinkToolsServer,
                                                                                                                        barComboBoxLinkToolsElementSet});
			dockableToolBarElementSet.DefaultCommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                              barComboBoxLink8,
                                                                                                                              barComboBoxLink9});
			dockableToolBarElementSet.DockedColumn = 1;
			dockableToolBarElementSet.DockedRow = 1;
			dockableToolBarFile.Active = true;
			dockableToolBarFile.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                    barButtonLinkFileNew,
                                                                                                                    barButtonLinkFileOpen,
                                                                                                                    barButtonLinkFilePrint,
                                                                                                                    barButtonLinkFileSave});
			dockableToolBarFile.DefaultCommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                      barButtonLink34,
                                                                                                                      barButtonLink35,
                                                                                                                      barButtonLink36,
                                                                                                                      barButtonLink37});
			dockableToolBarFile.DockedRow = 1;
			((ActiproSoftware.UIStudio.Bar.DockableToolBar)menuBar).Active = true;
			barPopupButtonLinkNewMenu.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                     barButtonLinkNew,
                                                                                                                     barButtonLinkNewDocument});
			resources.ApplyResources(barButtonLinkOpenFile, "fileOpenBarButtonLink3");
			barPopupButtonLinkOpenMenu.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                       barButtonLinkOpenProject,
                                                                                                                       barButtonLinkOpenFile});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkConnectToFTpServer).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barPopupButtonLinkRecentDocuments).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkFileCloseDoc).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barPopupButtonLinkExport).BeginAGroup = true;
			barPopupButtonLinkExport.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                     barButtonLinkExportToHTML,
                                                                                                                     barButtonLinkExportToXML,
                                                                                                                     barButtonLinkExportToMSExcel,
                                                                                                                     barButtonLinkExportToTextFile,
                                                                                                                     barButtonLinkExportToRdf,
                                                                                                                     barButtonLinkExportToMht,
                                                                                                                     barButtonLinkExportToPdf});
			barPopupButtonLinkImport.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                     barButtonLinkImportDreamweaverSite});
			barPopupButtonLinkWorkspaceLayout.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                            barButtonLinkSaveWorkspace,
                                                                                                                            barButtonLinkLoadWorkspace});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkSave).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkPrint).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkExit).BeginAGroup = true;
			barPopupButtonLinkMainMenu.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                       barPopupButtonLinkNewMenu,
                                                                                                                       barPopupButtonLinkOpenMenu,
                                                                                                                       barButtonLinkConnectToFTpServer,
                                                                                                                       barPopupButtonLinkRecentDocuments,
                                                                                                                       barPopupButtonLinkProjects,
                                                                                                                       barButtonLinkFileCloseDoc,
                                                                                                                       barButtonLinkFileCloseProject,
                                                                                                                       barPopupButtonLinkExport,
                                                                                                                       barPopupButtonLinkImport,
                                                                                                                       barPopupButtonLinkWorkspaceLayout,
                                                                                                                       barButtonLinkSave,
                                                                                                                       barButtonLinkSaveAs,
                                                                                                                       barButtonLinkSaveAll,
                                                                                                                       barButtonLinkSavePrject,
                                                                                                                       barButtonLinkSaveProjectAs,
                                                                                                                       barButtonLinkPrint,
                                                                                                                       barButtonLinkPageSetup,
                                                                                                                       barButtonLinkPrintPreview,
                                                                                                                       barButtonLinkExit});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink57).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkCustomize).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkIndent).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkMarkLineModifications).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkSelectAll).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkFindMetadataElements).BeginAGroup = true;
			barPopupButtonLinkEditMainMenu.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                        barButtonLink55,
                                                                                                                        barButtonLink56,
                                                                                                                        barButtonLink57,
                                                                                                                        barButtonLinkCopy,
                                                                                                                        barButtonLinkPaste,
                                                                                                                        barButtonLinkDelete,
                                                                                                                        barButtonLinkCustomize,
                                                                                                                        barButtonLinkIndent,
                                                                                                                        barButtonLinkOutdent,
                                                                                                                        barButtonLinkMarkLineModifications,
                                                                                                                        barButtonLinkSelectAll,
                                                                                                                        barButtonLinkFindMetadataElements,
                                                                                                                        barButtonLinkFindCode});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkToolbars).BeginAGroup = true;
			barPopupButtonLinkViewMainMenu.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                       barButtonLinkGeneral,
                                                                                                                       barButtonLinkProjectExplorer,
                                                                                                                       barButtonLinkCompliance,
                                                                                                                       barButtonLinkAvailableElements,
                                                                                                                       barButtonLinkFTPExplorer,
                                                                                                                       barButtonLinkSharepointExplorer,
                                                                                                                       barButtonLinkToolbars,
                                                                                                                       barButtonLinkCode,
                                                                                                                       barButtonLinkSplit,
                                                                                                                       barButtonLinkFull});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkProperties).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkOptions).BeginAGroup = true;
			barPopupButtonLinkTools.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                  barButtonLink63,
                                                                                                                  barButtonLink64,
                                                                                                                  barButtonLinkOperationWorkflow,
                                                                                                                  barButtonLinkProperties,
                                                                                                                  barButtonLinkOptions});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkRestoreAllPanels).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLinkFloating).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barExpanderButtonLink).BeginAGroup = true;
			barPopupButtonLinkWindowMainMenu.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                         barButtonLinkRestoreAllPanels,
                                                                                                                         barButtonLinkCloseAllPanels,
                                                                                                                         barButtonLinkFloating,
                                                                                                                         barButtonLinkDocking,
                                                                                                                         barButtonLinkAutoHide,
                                                                                                                         barButtonLinkHide,
                                                                                                                         barExpanderButtonLink});
			resources.ApplyResources(barPopupButtonLinkWindowMainMenu, "windowMainMenuBarPopupButtonLink");
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink85).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink86).BeginAGroup = true;
			barPopupButtonLinkHelp.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                   barButtonLink84,
                                                                                                                   barButtonLink85,
                                                                                                                   barButtonLink86});
			menuBar.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                            barPopupButtonLinkMainMenu,
                                                                                                            barPopupButtonLinkEditMainMenu,
                                                                                                            barPopupButtonLinkViewMainMenu,
                                                                                                            barPopupButtonLinkTools,
                                                                                                            barPopupButtonLinkWindowMainMenu,
                                                                                                            barPopupButtonLinkHelp});
			barPopupButtonLinkNewMenu2.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                      barButtonLink89,
                                                                                                                      barButtonLink90});
			resources.ApplyResources(barButtonLink92, "fileOpenBarButtonLink4");
			barPopupButtonLinkOpenMenu2.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                       barButtonLink91,
                                                                                                                       barButtonLink92});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink93).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barPopupButtonLinkRecentDocuments2).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink96).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barPopupButtonLinkExport2).BeginAGroup = true;
			barPopupButtonLinkExport2.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                      barButtonLink98,
                                                                                                                      barButtonLink99,
                                                                                                                      barButtonLink100,
                                                                                                                      barButtonLink101,
                                                                                                                      barButtonLink102,
                                                                                                                      barButtonLink103,
                                                                                                                      barButtonLink104});
			barPopupButtonLinkImport2.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                      barButtonLink105});
			barPopupButtonLinkWorkspaceLayout2.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                             barButtonLink106,
                                                                                                                             barButtonLink107});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink108).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink113).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink116).BeginAGroup = true;
			barPopupButtonLinkMainMenu2.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                            barPopupButtonLinkNewMenu2,
                                                                                                                            barPopupButtonLinkOpenMenu2,
                                                                                                                            barButtonLink93,
                                                                                                                            barPopupButtonLinkRecentDocuments2,
                                                                                                                            barPopupButtonLinkProjects2,
                                                                                                                            barButtonLink96,
                                                                                                                            barButtonLink97,
                                                                                                                            barPopupButtonLinkExport2,
                                                                                                                            barPopupButtonLinkImport2,
                                                                                                                            barPopupButtonLinkWorkspaceLayout2,
                                                                                                                            barButtonLink108,
                                                                                                                            barButtonLink109,
                                                                                                                            barButtonLink110,
                                                                                                                            barButtonLink111,
                                                                                                                            barButtonLink112,
                                                                                                                            barButtonLink113,
                                                                                                                            barButtonLink114,
                                                                                                                            barButtonLink115,
                                                                                                                            barButtonLink116});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink119).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink123).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink124).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink126).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink127).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink128).BeginAGroup = true;
			barPopupButtonLink35.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                       barButtonLink117,
                                                                                                                       barButtonLink118,
                                                                                                                       barButtonLink119,
                                                                                                                       barButtonLink120,
                                                                                                                       barButtonLink121,
                                                                                                                       barButtonLink122,
                                                                                                                       barButtonLink123,
                                                                                                                       barButtonLink124,
                                                                                                                       barButtonLink125,
                                                                                                                       barButtonLink126,
                                                                                                                       barButtonLink127,
                                                                                                                       barButtonLink128,
                                                                                                                       barButtonLink129});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink136).BeginAGroup = true;
			barPopupButtonLink36.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                     barButtonLink130,
                                                                                                                     barButtonLink131,
                                                                                                                     barButtonLink132,
                                                                                                                     barButtonLink133,
                                                                                                                     barButtonLink134,
                                                                                                                     barButtonLink135,
                                                                                                                     barButtonLink136,
                                                                                                                     barButtonLink137,
                                                                                                                     barButtonLink138,
                                                                                                                     barButtonLink139});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink143).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink144).BeginAGroup = true;
			barPopupButtonLink37.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                    barButtonLink140,
                                                                                                                    barButtonLink141,
                                                                                                                    barButtonLink142,
                                                                                                                    barButtonLink143,
                                                                                                                    barButtonLink144});
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink145).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink147).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barExpanderButtonLink2).BeginAGroup = true;
			barPopupButtonLink38.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                     barButtonLink145,
                                                                                                                     barButtonLink146,
                                                                                                                     barButtonLink147,
                                                                                                                     barButtonLink148,
                                                                                                                     barButtonLink149,
                                                                                                                     barButtonLink150,
                                                                                                                     barExpanderButtonLink2});
			resources.ApplyResources(barPopupButtonLink38, "windowMainMenuBarPopupButtonLink2");
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink152).BeginAGroup = true;
			((ActiproSoftware.UIStudio.Bar.BarCommandLink)barButtonLink153).BeginAGroup = true;
			barPopupButtonLink39.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                     barButtonLink151,
                                                                                                                     barButtonLink152,
                                                                                                                     barButtonLink153});
			menuBar.DefaultCommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                            barPopupButtonLinkMainMenu2,
                                                                                                            barPopupButtonLink35,
                                                                                                            barPopupButtonLink36,
                                                                                                            barPopupButtonLink37,
                                                                                                            barPopupButtonLink38,
                                                                                                            barPopupButtonLink39});
			dockableToolBarTools.Active = true;
			dockableToolBarTools.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                  barButtonLink154,
                                                                                                                  barButtonLink155,
                                                                                                                  barButtonLinkOperationFlow});
			dockableToolBarTools.DefaultCommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                        barButtonLink156,
                                                                                                                        barButtonLink157,
                                                                                                                        barButtonLink158});
			dockableToolBarTools.DockedColumn = 1;
			dockableToolBarTools.DockedRow = 1;
			this.barManager.DockableToolBars.Add(dockableToolBarEdit);
			this.barManager.DockableToolBars.Add(dockableToolBarElementSet);
			this.barManager.DockableToolBars.Add(dockableToolBarFile);
			this.barManager.DockableToolBars.Add(menuBar);
			this.barManager.DockableToolBars.Add(dockableToolBarTools);
			this.barManager.HostContainerControl = this;
			this.barManager.ImageList = this.toolBarImageList;
			this.barManager.PopupAnimation = ActiproSoftware.UIStudio.Bar.BarPopupAnimation.None;
			popupMenuToolWindowContext.CommandLinks.AddRange(new ActiproSoftware.UIStudio.Bar.BarCommandLink[] {
                                                                                                                      barButtonLink159,
                                                                                                                      barButtonLink160,
                                                                                                                      barButtonLink161,
                                                                                                                      barButtonLink162});
			this.barManager.PopupMenus.Add(popupMenuToolWindowContext);
			this.barManager.CommandClick += new ActiproSoftware.UIStudio.Bar.BarCommandLinkEventHandler(this.barManager_CommandClick);
			this.barManager.CommandPopup += new ActiproSoftware.UIStudio.Bar.BarCommandLinkEventHandler(this.barManager_CommandPopup);
			// 
			// barDockArea2
			// 
			this.barDockArea2.BarManager = this.barManager;
			resources.ApplyResources(this.barDockArea2, "barDockArea2");
			this.barDockArea2.Name = "barDockArea2";
			this.barDockArea2.TabStop = false;
			// 
			// barDockArea3
			// 
			this.barDockArea3.BarManager = this.barManager;
			resources.ApplyResources(this.barDockArea3, "barDockArea3");
			this.barDockArea3.Name = "barDockArea3";
			this.barDockArea3.TabStop = false;
			// 
			// barDockArea4
			// 
			this.barDockArea4.BarManager = this.barManager;
			resources.ApplyResources(this.barDockArea4, "barDockArea4");
			this.barDockArea4.Name = "barDockArea4";
			this.barDockArea4.TabStop = false;
			// 
			// generalReportingToolWindow
			// 
			this.generalReportingToolWindow.Controls.Add(this.generalReportingWindow);
			resources.ApplyResources(this.generalReportingToolWindow, "generalReportingToolWindow");
			this.generalReportingToolWindow.DockedSize = new System.Drawing.Size(155, 219);
			this.generalReportingToolWindow.DockManager = this.dockManager;
			this.generalReportingToolWindow.Image = ((System.Drawing.Image)(resources.GetObject("generalReportingToolWindow.Image")));
			this.generalReportingToolWindow.ImageIndex = 0;
			this.generalReportingToolWindow.Key = "General";
			this.generalReportingToolWindow.Name = "generalReportingToolWindow";
			this.generalReportingToolWindow.Click += new System.EventHandler(this.generalReportingToolWindow_Click);
			// 
			// generalReportingWindow
			// 
			resources.ApplyResources(this.generalReportingWindow, "generalReportingWindow");
			this.generalReportingWindow.Name = "generalReportingWindow";
			// 
			// toolWindowContainer2
			// 
			this.toolWindowContainer2.DockManager = this.dockManager;
			resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
			this.toolWindowContainer2.Name = "toolWindowContainer2";
			// 
			// ftpExplorerToolWindow
			// 
			this.ftpExplorerToolWindow.Controls.Add(this.ftpExplorer1);
			resources.ApplyResources(this.ftpExplorerToolWindow, "ftpExplorerToolWindow");
			this.ftpExplorerToolWindow.DockedSize = new System.Drawing.Size(213, 99);
			this.ftpExplorerToolWindow.DockManager = this.dockManager;
			this.ftpExplorerToolWindow.Image = ((System.Drawing.Image)(resources.GetObject("ftpExplorerToolWindow.Image")));
			this.ftpExplorerToolWindow.ImageIndex = 6;
			this.ftpExplorerToolWindow.Key = "FTP Explorer";
			this.ftpExplorerToolWindow.Name = "ftpExplorerToolWindow";
			// 
			// ftpExplorer1
			// 
			resources.ApplyResources(this.ftpExplorer1, "ftpExplorer1");
			this.ftpExplorer1.Name = "ftpExplorer1";
			// 
			// elementsPanel
			// 
			this.elementsPanel.Controls.Add(this.availableElementsList);
			resources.ApplyResources(this.elementsPanel, "elementsPanel");
			this.elementsPanel.DockedSize = new System.Drawing.Size(35, 219);
			this.elementsPanel.DockManager = this.dockManager;
			this.elementsPanel.Image = ((System.Drawing.Image)(resources.GetObject("elementsPanel.Image")));
			this.elementsPanel.ImageIndex = 7;
			this.elementsPanel.Key = "Elements";
			this.elementsPanel.Name = "elementsPanel";
			this.elementsPanel.Click += new System.EventHandler(this.elementsPanel_Click);
			// 
			// availableElementsList
			// 
			resources.ApplyResources(this.availableElementsList, "availableElementsList");
			this.availableElementsList.Name = "availableElementsList";
			// 
			// redoNames
			// 
			this.redoNames.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.redoName1MenuItem,
                                                                                    this.redoName2MenuItem,
                                                                                    this.redoName3MenuItem,
                                                                                    this.redoName4MenuItem,
                                                                                    this.redoName5MenuItem});
			// 
			// redoName1MenuItem
			// 
			this.redoName1MenuItem.Index = 0;
			this.redoName1MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.redoName1MenuItem, "redoName1MenuItem");
			// 
			// redoName2MenuItem
			// 
			this.redoName2MenuItem.Index = 1;
			this.redoName2MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.redoName2MenuItem, "redoName2MenuItem");
			// 
			// redoName3MenuItem
			// 
			this.redoName3MenuItem.Index = 2;
			this.redoName3MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.redoName3MenuItem, "redoName3MenuItem");
			// 
			// redoName4MenuItem
			// 
			this.redoName4MenuItem.Index = 3;
			this.redoName4MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.redoName4MenuItem, "redoName4MenuItem");
			// 
			// redoName5MenuItem
			// 
			this.redoName5MenuItem.Index = 4;
			this.redoName5MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.redoName5MenuItem, "redoName5MenuItem");
			// 
			// undoNames
			// 
			this.undoNames.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.undoName1MenuItem,
                                                                                    this.undoName2MenuItem,
                                                                                    this.undoName3MenuItem,
                                                                                    this.undoName4MenuItem,
                                                                                    this.undoName5MenuItem});
			// 
			// undoName1MenuItem
			// 
			this.undoName1MenuItem.Index = 0;
			this.undoName1MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.undoName1MenuItem, "undoName1MenuItem");
			// 
			// undoName2MenuItem
			// 
			this.undoName2MenuItem.Index = 1;
			this.undoName2MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.undoName2MenuItem, "undoName2MenuItem");
			// 
			// undoName3MenuItem
			// 
			this.undoName3MenuItem.Index = 2;
			this.undoName3MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.undoName3MenuItem, "undoName3MenuItem");
			// 
			// undoName4MenuItem
			// 
			this.undoName4MenuItem.Index = 3;
			this.undoName4MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.undoName4MenuItem, "undoName4MenuItem");
			// 
			// undoName5MenuItem
			// 
			this.undoName5MenuItem.Index = 4;
			this.undoName5MenuItem.OwnerDraw = true;
			resources.ApplyResources(this.undoName5MenuItem, "undoName5MenuItem");
			// 
			// sharepointExplorerToolWindow
			// 
			this.sharepointExplorerToolWindow.Controls.Add(this.sharepointExplorer);
			resources.ApplyResources(this.sharepointExplorerToolWindow, "sharepointExplorerToolWindow");
			this.sharepointExplorerToolWindow.DockedSize = new System.Drawing.Size(213, 100);
			this.sharepointExplorerToolWindow.DockManager = this.dockManager;
			this.sharepointExplorerToolWindow.Image = EldaRen.Properties.Resources.rm_sharepoint_explorer;
			this.sharepointExplorerToolWindow.ImageIndex = 8;
			this.sharepointExplorerToolWindow.Key = "SharePoint Explorer";
			this.sharepointExplorerToolWindow.Name = "sharepointExplorerToolWindow";
			// 
			// sharepointExplorer
			// 
			resources.ApplyResources(this.sharepointExplorer, "sharepointExplorer");
			this.sharepointExplorer.Name = "sharepointExplorer";
			// 
			// toolWindowContainer4
			// 
			resources.ApplyResources(this.toolWindowContainer4, "toolWindowContainer4");
			this.toolWindowContainer4.DockManager = this.dockManager;
			this.toolWindowContainer4.Name = "toolWindowContainer4";
			this.toolWindowContainer4.Controls.Add(this.projectexplorerToolWindow);
			this.toolWindowContainer4.Controls.Add(this.sharepointExplorerToolWindow);
			this.toolWindowContainer4.Controls.Add(this.ftpExplorerToolWindow);
			// 
			// toolWindowContainer3
			// 
			resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
			this.toolWindowContainer3.DockManager = this.dockManager;
			this.toolWindowContainer3.Name = "toolWindowContainer3";
			this.toolWindowContainer3.Controls.Add(this.elementsPanel);
			this.toolWindowContainer3.Controls.Add(this.reportingToolWindow);
			this.toolWindowContainer3.Controls.Add(this.generalReportingToolWindow);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.toolWindowContainer3);
			this.Controls.Add(this.toolWindowContainer4);
			this.Controls.Add(this.toolWindowContainer2);
			this.Controls.Add(this.barDockArea3);
			this.Controls.Add(this.barDockArea1);
			this.Controls.Add(this.barDockArea4);
			this.Controls.Add(this.barDockArea2);
			this.Menu = this.mainMenu;
			this.Name = "DockForm";
			this.Activated += new System.EventHandler(this.DockForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DockForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DockForm_FormClosed);
			this.Shown += new System.EventHandler(this.DockForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
			this.reportingToolWindow.ResumeLayout(false);
			this.projectexplorerToolWindow.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.generalReportingToolWindow.ResumeLayout(false);
			this.ftpExplorerToolWindow.ResumeLayout(false);
			this.elementsPanel.ResumeLayout(false);
			this.sharepointExplorerToolWindow.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}
