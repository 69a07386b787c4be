namespace EldaRen.App {
    using ActiproSoftware.Shared.Collections.Generic;
    using ActiproSoftware.SyntaxEditor;
    using ActiproSoftware.UIStudio.Bar;
    using ActiproSoftware.UIStudio.Dock;
    using ActiproSoftware.WinUICore;
    using LogicNP.FolderView;
    using metalib;
    using metalib.DocumentStorages;
    using EldaRen.Components;
    using EldaRen.Components.Commands;
    using EldaRen.Controls;
    using System.ComponentModel;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Schema;

    [Obfuscation(ApplyToMembers=false, Exclude=true)]
    public partial class DockForm : Form, IMetadataValidationTarget {
        private OwnerDrawMainMenu mainMenu;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ImageList imageList;
        private System.ComponentModel.IContainer components;
        private ImageList toolBarImageList;
        private ToolWindow projectexplorerToolWindow;
        private OwnerDrawContextMenu contextMenuTreeView;
        private OwnerDrawMenuItem contextMenuItemDelete;
        private ToolTip toolTip1;
        private ToolWindow reportingToolWindow;
        private ContextMenu redoNames;
        private OwnerDrawMenuItem redoName1MenuItem;
        private OwnerDrawMenuItem redoName2MenuItem;
        private OwnerDrawMenuItem redoName3MenuItem;
        private OwnerDrawMenuItem redoName4MenuItem;
        private OwnerDrawMenuItem redoName5MenuItem;
        private ContextMenu undoNames;
        private OwnerDrawMenuItem undoName1MenuItem;
        private OwnerDrawMenuItem undoName2MenuItem;
        private OwnerDrawMenuItem undoName3MenuItem;
        private OwnerDrawMenuItem undoName4MenuItem;
        private OwnerDrawMenuItem undoName5MenuItem;
        private BarManager barManager;
        private BarDockArea barDockArea3;
        private BarDockArea barDockArea1;
        private BarDockArea barDockArea4;
        private BarDockArea barDockArea2;
        private ValidationResultsList validationResultsList;
        private ToolWindow generalReportingToolWindow;
        private ToolWindowContainer toolWindowContainer2;
        private GeneralReportingWindow generalReportingWindow;
        private ToolWindow ftpExplorerToolWindow;
        private FtpExplorer ftpExplorer1;
        private ToolWindow elementsPanel;
        private AvailableElementsList availableElementsList;
        private ToolWindow sharepointExplorerToolWindow;
        private SharepointExplorer sharepointExplorer;
        private ctlProjectExplorer ctlExplorer;
        private ToolWindowContainer toolWindowContainer3;
        private ToolWindowContainer toolWindowContainer4;
        private DockManager dockManager;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread through the message loop, so its
        /// handler can touch controls directly, but ticks are delayed while that thread is busy.
        /// </summary>
        private System.Windows.Forms.Timer _metadataElementSetUpdateTimer;
        private MostRecentlyUsedList _recentProjects;
        private MostRecentlyUsedList _recentDocuments;
        private UndoRedoHistory _undoRedoHistory;
        /// <summary>
        /// A static field is shared by every DockForm in the app domain, and whatever it references
        /// stays reachable after the form closes until it is overwritten or cleared.
        /// </summary>
        private static DockForm _instance;
        private volatile bool _batchOpenInProgress;
        private bool _canValidateMetaData;
        public FindReplaceMetadataForm _findReplaceMetadataForm;
        private bool _ignoreModifiedDocumentClose;
        private bool _initialized;
        private volatile bool _applicationIdle;
        private volatile bool _stopBatchOpenOperation;
        private BatchDocumentWindow _batchDocumentWindow;
    }
}
