using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using ActiproSoftware.UIStudio.Bar;
using ActiproSoftware.UIStudio.Dock;
using ActiproSoftware.WinUICore;
using metalib.Documents;
using metalib;
using metalib.DocumentStorages;
using metalib.DocumentMetadataComponents;
using metalib.DocumentTypePlugins;
using EldaRen.Forms;
using ActiproSoftware.Shared.UI;
using System.Threading;
using System.Reflection;



namespace EldaRen.App
{
    public partial class DockForm : Form, IMetadataValidationTarget
    {
        #region Private Properties

        /// <summary>
        /// Retrieves or sets the value indicating whether the document windows must be closed without asking about saving modified documents
        /// </summary>
        private bool IgnoreModifiedDocumentClose
        {
            get { return this._ignoreModifiedDocumentClose; }
            set { this._ignoreModifiedDocumentClose = value; }
        }

        /// <summary>
        /// Retrieves the selected document window independently of the type that implements document window.
        /// </summary>
        private IDocumentWindow SelectedDocumentWindow
        {
            get
            {
                // Null when no document is selected or the selected one does not implement
                // IDocumentWindow.
                return this.dockManager.SelectedDocument as IDocumentWindow;
            }
        }

        /// <summary>
        /// Retrieves or sets the value of the Most Recently Used List for projects
        /// </summary>
        private Components.MostRecentlyUsedList RecentProjects
        {
            get { return _recentProjects; }
            set { _recentProjects = value; }
        }

        /// <summary>
        /// Retrieves or sets the value of Most Recently Used List for documents
        /// </summary>
        private Components.MostRecentlyUsedList RecentDocuments
        {
            get { return _recentDocuments; }
            set { _recentDocuments = value; }
        }

        /// <summary>
        /// Retrieves the value of UndoRedoHistory
        /// </summary>
        internal Components.Commands.UndoRedoHistory UndoRedoHistory
        {
            get
            {
                // Created on first use. The constructor's handler attachment is what creates it at
                // startup.
                if (this._undoRedoHistory == null)
                    this._undoRedoHistory = new Components.Commands.UndoRedoHistory();
                return this._undoRedoHistory; 
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Retrieves the current instance of the DockForm
        /// </summary>
        public static DockForm Instance
        {
            get { return _instance; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new DockForm
        /// </summary>
        public DockForm()
        {
            // Save reference to instance of DockForm
            _instance = this;
            // Initialize component
            InitializeComponent();

            // Load window position
            LoadWindowState();

            //Set color style for colored buttons like validation and publish
            mainMenu.ColorScheme = ActiproSoftware.Drawing.WindowsColorScheme.VisualStudio2005;

            //Load toolbar state
            LoadToolbarsLayout();
            LoadToolWindowsLayout();

            //Load MRU lists
            RecentProjects = new Components.MostRecentlyUsedList(Properties.Settings.Default.MRUProjects);
            RecentDocuments = new Components.MostRecentlyUsedList(Properties.Settings.Default.MRUDocuments);

            //Indicate that initialization is completed
            Initialized = true;

            //Attach event handler for the undo history changed
            UndoRedoHistory.HistoryChanged += new EventHandler(UndoRedoHistory_HistoryChanged);

            //set the state of only undo\redo buttons. The save and save all buttons are maintained in the LoadWindowState function
            //which is called earlier than the function call below
            UpdateUndoRedoCommands();

            //create a timer to check the metadata set periodically
            _metadataElementSetUpdateTimer = new System.Windows.Forms.Timer();
            _metadataElementSetUpdateTimer.Tick += new EventHandler(_metadataElementSetUpdateTimer_Tick);
            // The setting is in minutes and Interval is in milliseconds. Interval is an int:
            // longer settings (30 days) tick at its maximum.
            _metadataElementSetUpdateTimer.Interval = (int)Math.Min(Properties.Settings.Default.UpdateElementsSetInteval * 1000 * 60, int.MaxValue);
            // The first check happens one full interval after startup, not at once.
            _metadataElementSetUpdateTimer.Start();

            //need to know when application is idle. such notification should be for the DockForm only
            Application.Idle += new EventHandler(Application_Idle);

            // The FTP and SharePoint tool windows are closed and their commands removed here, so
            // any code that looks these commands up by key finds nothing.
            //turn off & remove FTP
            this.dockManager.ToolWindows["FTP Explorer"].Close();
            barManager.Commands.Remove(barManager.Commands["View.FTPExplorer"]);
            barManager.Commands.Remove(barManager.Commands["File.ConnectToFtpServer"]);
            //turn off & remove SharePoint
            this.dockManager.ToolWindows["SharePoint Explorer"].Close();
            barManager.Commands.Remove(barManager.Commands["View.SharepointExplorer"]);
        }

        void _metadataElementSetUpdateTimer_Tick(object sender, EventArgs e)
        {
            // The timer stays off while the check and any background download run, so ticks cannot
            // start a second worker. It is turned back on by the early return below or by
            // worker_RunWorkerCompleted. The check is skipped when there is no project or element
            // set, the set has no server ID, update checking is turned off, or the last check was
            // no more than UpdateElementsSetInteval minutes ago.
            _metadataElementSetUpdateTimer.Enabled = false;

            // Update project metadata element set
            if (ApplicationContext.CurrentProject == null ||
                ApplicationContext.CurrentProject.ElementSet == null ||
                    (!ApplicationContext.CurrentProject.ElementSet.ServerID.HasValue || 
                      !Properties.Settings.Default.CheckUpdateElementsSet) ||
                        (DateTime.Now - ApplicationContext.CurrentProject.LastCheckedDate).TotalMinutes <=
                             Properties.Settings.Default.UpdateElementsSetInteval)
            {
                // On the early return nothing else re-enables the timer, so this line keeps the
                // periodic check alive.
                _metadataElementSetUpdateTimer.Enabled = true;
                return;
            }

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            worker.RunWorkerAsync();
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MetadataElementSet elementSet = (MetadataElementSet)e.Result;
            // LastCheckedDate advances after every check, so the next one waits a full interval.
            ApplicationContext.CurrentProject.LastCheckedDate = DateTime.Now;
            if (elementSet != null)
            {
                ApplicationContext.CurrentProject.ElementSet = elementSet;
            }

            _metadataElementSetUpdateTimer.Enabled = true;
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            MetadataElementSet newElementSet;
            // e.Result stays null unless TryUpdateMetadataElementSet returns true, and the
            // completed handler uses that null to mean no new set.
            if (EldaRen.Controls.MetadataElementSetSelector.TryUpdateMetadataElementSet(ApplicationContext.CurrentProject.ElementSet.ServerID.Value,
                                ApplicationContext.CurrentProject.ServerMetadataElementSetID, ApplicationContext.CurrentProject.ElementSet.ServerTimestamp,
                                    out newElementSet, false))
            {
                e.Result = newElementSet;
            }
        }

        void dockManager_ActiveFilesContextMenu(object sender, TabbedMdiWindowContextMenuEventArgs e)
        {
        }

        void dockManager_AutoHideToolWindowDisplaying(object sender, TabbedMdiWindowEventArgs e)
        {
        }

        void dockManager_AutoHideToolWindowHiding(object sender, TabbedMdiWindowEventArgs e)
        {
        }

        void dockManager_LoadCustomToolWindowLayoutData(object sender, DockLoadCustomToolWindowLayoutDataEventArgs e)
        {
        }

        void dockManager_NextWindowNavigationSelectionChanged(object sender, NextWindowNavigationEventArgs e)
        {
        }

        void dockManager_SaveCustomToolWindowLayoutData(object sender, DockSaveCustomToolWindowLayoutDataEventArgs e)
        {
        }

        void dockManager_ToolWindowDragged(object sender, EventArgs e)
        {
        }

        void dockManager_ToolWindowDragging(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        void dockManager_ToolWindowLayoutLoaded(object sender, EventArgs e)
        {
        }

        void dockManager_ToolWindowLayoutLoading(object sender, EventArgs e)
        {
        }

        #region Tool Window Activating
        void dockManager_WindowActivating(object sender, TabbedMdiWindowEventArgs e)
        {
            List<ILayoutSupportTool> layoutSupportTools = new List<ILayoutSupportTool>();

            // Every activation reloads the layout of all ILayoutSupportTool controls at any depth
            // inside the window.
            this.FindLayoutSupportPanels(e.TabbedMdiWindow, ref layoutSupportTools);

            foreach (ILayoutSupportTool tool in layoutSupportTools)
            {
                tool.LoadLayout();
            }
        }

        private void FindLayoutSupportPanels(Control rootControl, ref List<ILayoutSupportTool> tools)
        {
            // The search is depth-first, and a parent is added before its children.
            foreach (Control control in rootControl.Controls)
            {
                if (control is ILayoutSupportTool)
                    tools.Add((ILayoutSupportTool)control);

                //explore the hierarchy
                if (control.Controls.Count > 0)
                this.FindLayoutSupportPanels(control, ref tools);
            }
        }
        #endregion

        void dockManager_WindowContextMenu(object sender, TabbedMdiWindowContextMenuEventArgs e)
        {
            // Only tool windows get the custom menu. Document windows keep the default one.
            if (e.TabbedMdiWindow is ActiproSoftware.UIStudio.Dock.ToolWindow)
            {
                e.Cancel = true;
                barManager.PopupMenus["ToolWindowContextMenu"].Show(e.Bounds.Location);

            }
        }

        void dockManager_WindowCreated(object sender, TabbedMdiWindowEventArgs e)
        {
            if (e.TabbedMdiWindow is ToolWindow)
            {
                ToolWindow toolWin = (ToolWindow)e.TabbedMdiWindow;
                OwnerDrawMenuItem item = new OwnerDrawMenuItem(toolWin.Text);

                item.Click += new EventHandler(viewToolWindowMenuItem_Click);
                // The click handler reads this Tag back as the ToolWindow to activate.
                item.Tag = toolWin;
            }
        }

        void dockManager_WindowDisposed(object sender, TabbedMdiWindowEventArgs e)
        {
        }

        void dockManager_WindowInitializing(object sender, TabbedMdiWindowEventArgs e)
        {
        }

        void dockManager_WindowTabToolTipDisplaying(object sender, TabbedMdiWindowEventArgs e)
        {
            if (e.TabbedMdiWindow.DockObjectType == DockObjectType.ToolWindow)
                e.TabbedMdiWindow.ToolTipText = e.TabbedMdiWindow.Text;
            else if (e.TabbedMdiWindow.DockObjectType == DockObjectType.DocumentWindow)
            {
                e.TabbedMdiWindow.ToolTipText = e.TabbedMdiWindow.Key; // Show the image path as the tooltip.
                // Image size is added only when the window's single child is a PictureBox, and
                // that box must hold an image.
                if (e.TabbedMdiWindow.Controls.Count == 1 &&
                    e.TabbedMdiWindow.Controls[0] is PictureBox)
                {
                    PictureBox pb = (PictureBox)e.TabbedMdiWindow.Controls[0];
                    e.TabbedMdiWindow.ToolTipText += string.Format("{0}Image Size: {1} x {2}",
                              Environment.NewLine, pb.Image.Width, pb.Image.Height);
                }
            }
        }

        private void viewToolWindowMenuItem_Click(object sender, EventArgs e)
        {
            ToolWindow tool = (ToolWindow)((OwnerDrawMenuItem)sender).Tag;
            tool.Activate();
        }

        #endregion

        #region Document Management

        /// <summary>
        /// Creates a document window
        /// </summary>
        /// <param name="fileName">the path of document to be opened. If it is a null or string.Empty, the New Documents combo box is filled.
        /// </param>
        /// <returns></returns>
        /// <exception cref="OperationCanceledException">When user cancels the creation of new document from New Documents combobox dialog</exception>
        internal ActiproSoftware.UIStudio.Dock.DocumentWindow CreateDocumentWindow(string fileName)
        {
            BaseDocumentStorage fileStorage = null;
            DocumentType documentType = null;
            // A null or empty name opens the template dialog, and cancelling it returns null
            // instead of throwing.
            if (string.IsNullOrEmpty(fileName))
            {
                using (CreateNewTemplatesForm newDocDlg = new CreateNewTemplatesForm())
                {
                    if (newDocDlg.ShowDialog() == DialogResult.OK)
                        documentType = newDocDlg.SelectedDocumentType;
                    else
                        return null;
                }
            }
            else
            {
                // fileName must be an absolute path or URI, because new Uri rejects relative
                // strings.
                fileStorage = BaseDocumentStorage.Create(new Uri(fileName));
                documentType = BaseDocument.GetDocumentTypeByExtension(Path.GetExtension(fileName));
            }
            return CreateDocumentWindowByStorage(fileStorage, documentType);
        }

        private DocumentWindow FindAndActivateDocumentWindow(Uri docUri)
        {
            foreach (DocumentWindow documentWindow in this.dockManager.DocumentWindows)
            {
                // Windows that do not implement IDocumentWindow are skipped and can never be
                // matched.
                if (!(documentWindow is IDocumentWindow))
                    continue;

                List<Uri> urlLocations = new List<Uri>(((IDocumentWindow)documentWindow).DocumentUrls);
                if (urlLocations.Exists(delegate(Uri url)
                {
                    return url == docUri;
                }))
                {
                    documentWindow.Activate();
                    return documentWindow;
                }
            }
            return null;
        }

        private DocumentWindow CreateDocumentWindowByStorage(BaseDocumentStorage fileStorage, DocumentType docType)
        {
            DocumentWindow documentWindow = null;

            //try to find opened already document window
            if (fileStorage != null && fileStorage.Url != null)
                documentWindow = FindAndActivateDocumentWindow(fileStorage.Url);

            if (documentWindow == null)
            {//need to create new document window
                HtmlDocumentWindow htmlWindow = (fileStorage != null) ? new HtmlDocumentWindow(fileStorage, docType) : new HtmlDocumentWindow(docType);
                htmlWindow.DockManager = this.dockManager;
                htmlWindow.ModifiedChanged += new EventHandler(DocumentWindow_ModifiedChanged);
                
                htmlWindow.Activate(true); //Initialization must be activated for OnCreated to get called
                htmlWindow.UpdateLayout(); //to see what panels are in layout

                // The Closing and command handlers are attached only after activation and layout,
                // and only to newly created windows. A reused window keeps the handlers it already
                // has.
                htmlWindow.Closing += new TabbedMdiWindowClosingEventHandler(documentWindow_Closing);

                htmlWindow.CommandsAvailabilityChanged += new EventHandler(documentWindow_CommandsAvailabilityChanged);

                return htmlWindow;
            }
            else
            {
                return documentWindow;
            }
        }

        private void DocumentWindow_ModifiedChanged(object sender, System.EventArgs e)
        {
            UpdateSaveCommands();
        }

        private bool CanSaveDocumentWindow(IDocumentWindow docWindow)
        {
            if (docWindow != null && (docWindow.Modified || (!string.IsNullOrEmpty(docWindow.DocumentPath) && docWindow.DocumentPath.StartsWith("new://"))))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Update the save and save as menus
        /// </summary>
        private void UpdateSaveCommands()
        {
            bool saveAllEnabled = false;
            foreach (IDocumentWindow documentWindow in this.dockManager.DocumentWindows)
            {
                if (CanSaveDocumentWindow(documentWindow))
                {
                    saveAllEnabled = true;
                    break;
                }
            }
            // Save All depends on any open window, while Save depends only on the selected one.
            this.barManager.Commands["File.SaveAll"].Enabled = saveAllEnabled;

            bool saveEnabled = false;
            if (CanSaveDocumentWindow(SelectedDocumentWindow))
            {
                saveEnabled = true;
            }
            this.barManager.Commands["File.Save"].Enabled = saveEnabled;
        }

        private void documentWindow_CommandsAvailabilityChanged(object sender, EventArgs e)
        {
            // Only the selected window's changes refresh the commands. Changes in background
            // windows are ignored here.
            if (sender.Equals(dockManager.SelectedDocument))
            {
                UpdateDocumentCommands();
            }
        }

        private void documentWindow_Closing(object sender, TabbedMdiWindowClosingEventArgs e)
        {
            // Any state other than Unchanged prompts, unless the whole form is closing, in which
            // case OnClosing has already asked.
            IDocumentWindow closingWindow = (IDocumentWindow)sender;
            if (closingWindow.InnerDocumentState != DocumentState.Unchanged && !IgnoreModifiedDocumentClose)
            {
                DialogResult result = PerformSaveDocAction(closingWindow);
                e.Cancel = (result == DialogResult.Cancel); //This effectively cancells the closing event of the document window
            }
        }

        private void UpdateChildControlBorderStyles()
        {
            bool controlHasSpecialBorderStyle = this.dockManager.DockRenderer.GetType() ==
                typeof(ActiproSoftware.UIStudio.Dock.VisualStudio2002DockRenderer);

            // Only the direct children of each tool window are examined. The VS2002 renderer gets
            // 3D control borders and no window border. Other renderers get borderless controls
            // inside a ControlDark window border.
            foreach (ToolWindow toolWindow in dockManager.ToolWindows)
            {
                bool valueChanged = false;
                foreach (Control control in toolWindow.Controls)
                {
                    if (control is TextBox)
                    {
                        ((TextBox)control).BorderStyle = (controlHasSpecialBorderStyle) ? BorderStyle.Fixed3D : BorderStyle.None;
                        valueChanged = true;
                    }
                    else if (control is RichTextBox)
                    {
                        ((RichTextBox)control).BorderStyle = (controlHasSpecialBorderStyle) ? BorderStyle.Fixed3D : BorderStyle.None;
                        valueChanged = true;
                    }
                    else if (control is ListBox)
                    {
                        ((ListBox)control).BorderStyle = (controlHasSpecialBorderStyle) ? BorderStyle.Fixed3D : BorderStyle.None;
                        valueChanged = true;
                    }
                }

                // Windows without a TextBox, RichTextBox or ListBox keep their current border.
                if (valueChanged)
                    toolWindow.Border = (controlHasSpecialBorderStyle) ? null : new ActiproSoftware.Drawing.SimpleBorder(ActiproSoftware.Drawing.SimpleBorderStyle.FixedFilled, SystemColors.ControlDark);
            }
        }

        public List<IDocumentWindow> GetChangedDocuments()
        {
            List<IDocumentWindow> changedDocuments = new List<IDocumentWindow>();

            //count changed documents
            foreach (IDocumentWindow document in dockManager.DocumentWindows)
            {
                // Any state other than Unchanged counts as changed.
                if (document.InnerDocumentState != DocumentState.Unchanged)
                    changedDocuments.Add(document);
            }

            return changedDocuments;
        }

        private DialogResult PerformSaveDocAction(IDocumentWindow changedDoc)
        {
            List<IDocumentWindow> changedDocuments = new List<IDocumentWindow>();
            changedDocuments.Add(changedDoc);
            return ShowSaveDocumentsForm(changedDocuments);
        }

        private DialogResult PerformSaveDocsAction()
        {
            List<IDocumentWindow> changedDocuments = GetChangedDocuments();
            return ShowSaveDocumentsForm(changedDocuments);
        }

        private DialogResult ShowSaveDocumentsForm(List<IDocumentWindow> changedDocWnd)
        {
            // An empty list shows no dialog and returns None, which callers treat as permission to
            // go on.
            DialogResult dr = System.Windows.Forms.DialogResult.None;
            //show dialog with the list of changed documents
            if (changedDocWnd.Count > 0)
            {
                using (SaveDocumentsForm saveDocumentsForm = new SaveDocumentsForm(changedDocWnd))
                {
                    dr = saveDocumentsForm.ShowDialog();
                }
                // On Yes the documents are saved in list order. The first failed save stops the
                // loop and returns Cancel, leaving the rest unsaved. No is returned as it is, with
                // nothing saved.
                if (dr == DialogResult.Yes)
                {
                    foreach (IDocumentWindow changedWindow in changedDocWnd)
                    {
                        if (!SaveDocument(changedWindow))
                        {
                            return DialogResult.Cancel;
                        }
                    }
                }
            }
            return dr;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // base.OnClosing runs first so other Closing handlers can cancel before the save
            // prompt appears. Cancel from the prompt, or a failed save, keeps the application
            // open.
            if (!e.Cancel)
            {
                if (PerformSaveDocsAction() == DialogResult.Cancel)
                {
                    e.Cancel = true; //this effectively cancells the closing event of the application
                    return;
                }

                // Closing a window removes it from DocumentWindows, so index 0 is taken on every
                // pass and i only counts how many windows are left.
                for (int i = this.dockManager.DocumentWindows.Count - 1; i >= 0; i--)
                {
                    ActiproSoftware.UIStudio.Dock.DocumentWindow docWnd = this.dockManager.DocumentWindows[0];
                    // The user already answered the save prompt above, so the per-window prompt is
                    // suppressed during Close and restored afterwards.
                    this.IgnoreModifiedDocumentClose = true;
                    docWnd.Close();
                    this.IgnoreModifiedDocumentClose = false;
                }
            }
        }
        #endregion

        #region Document Manager

        internal IDocumentWindow OpenDocument(string path)
        {
            Cursor previousCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                IDocumentWindow doc = (IDocumentWindow)CreateDocumentWindow(path);
                // The path is recorded as recent only after the window was created. A missing file
                // removes it again below.
                RecentDocuments.Add(path);

                return doc;
            }
            catch (OperationCanceledException) { return null; }
            catch(FileNotFoundException)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("This file could not be found\r\n({0})",path),
                    "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                RecentDocuments.Remove(path);//the user already has seen the message. The document no longer exists - need to remove from the recent files.
                return null;
            }
            finally
            {
                Cursor = previousCursor;
            }
        }


        private IDocumentWindow OpenDocument(BaseDocumentStorage storage, bool validate)
        {
            Cursor previousCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                IDocumentWindow doc= (IDocumentWindow)CreateDocumentWindowByStorage(storage, null);
                // CreateDocumentWindowByStorage returns an existing window when the storage is
                // already open, so validation then runs on that window.
                if (validate)
                {
                    MetadataValidationResult result = doc.ValidateMetadata();
                    this.validationResultsList.AppendValidationResults(result);
                }
                return doc;
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(this, ex.Message, EldaRen.Resources.Resource.AccessDeniedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = previousCursor;
            }
            return null;
        }

        private void DocumentOpenerWorker(BatchDocumentWindow targetWindow, LinkedList<BaseDocumentStorage> documentsToOpen, bool validateOnOpen)
        {
            BaseDocumentStorage fileStorage = documentsToOpen.First.Value;
            while (!ApplicationIdle)
            {
                Thread.Sleep(10);
            }
            BaseDocument document = null;
            DocumentMetadataTree metadata = null;
            try
            {
                // The document is opened and its metadata read off the UI thread. The window is
                // only touched inside Invoke below.
                document = BaseDocument.Open(fileStorage);
                metadata = DocumentMetadataManager.ExtractMetadata(new BaseDocument[] { document });
            }
            catch (UnauthorizedAccessException ex)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show(this, ex.Message, EldaRen.Resources.Resource.AccessDeniedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
            }
            catch (Exception ex)
            {
                // Any other failure is reported as the UI thread's errors are, instead of ending
                // the program with the pool thread; the document is left out.
                document = null;
                this.Invoke((MethodInvoker)delegate { Application.OnThreadException(ex); });
            }
            this.Invoke((MethodInvoker)delegate
            {
                // The stop flag is checked on the UI thread before the document is added, so a
                // stop request drops the document that was just read.
                if (StopBatchOpenOperation)
                {
                    BatchOpenInProgress = false;
                    UpdateDocumentCommands();
                    UpdateProjectCommands();
                    return;
                }
                // A document that could not be read is left out.
                if (document != null)
                {
                    targetWindow.ContentPanel.AddDocument(document, metadata);
                    targetWindow.ContentPanel.SetCurrentDocument(document);
                }

                // The head is removed only after it has been added to the window. The next call
                // then reads the following storage through documentsToOpen.First.
                documentsToOpen.RemoveFirst();

                // The batch ends when the list is empty; the combined results and summary are
                // reported then.
                if (documentsToOpen.Count == 0)
                {
                    if (validateOnOpen)
                    {
                        MetadataValidationResult result = targetWindow.ValidationResults;
                        this.validationResultsList.AppendValidationResults(result);
                        PrintValidationSummary(result);
                    }
                    BatchOpenInProgress = false;
                    UpdateDocumentCommands();
                    UpdateProjectCommands();
                }

                // The next document is read off the UI thread again. Setting BatchOpenInProgress
                // to false also clears BatchOperationTargetWindow.
                if (BatchOpenInProgress)
                    ThreadPool.QueueUserWorkItem(delegate { DocumentOpenerWorker(targetWindow, documentsToOpen, validateOnOpen); });
            });
        }

        /// <summary>
        /// Opens the list of documents from the specified locations.
        /// </summary>
        /// <param name="documentLocations">the locations of documents. can be remote Uris</param>
        /// <param name="validateOnOpen">the flag indicating whether the documents validation is run on open</param>
        /// <returns>the list of opened documents in the case when all documents are not opened - 
        ///          the the count of returned documents doesn't match the count of documents in the list</returns>
        public List<IDocumentWindow> OpenDocuments(List<string> documentLocations, bool validateOnOpen)
        {
            //Create storages instead of List<string>
            List<BaseDocumentStorage> storages = documentLocations.ConvertAll<BaseDocumentStorage>(
                loc => BaseDocumentStorage.Create(new Uri(loc)));
            return OpenDocuments(storages, validateOnOpen);
        }

        public List<IDocumentWindow> OpenDocuments(List<BaseDocumentStorage> documentStorages, bool validateOnOpen)
        {
            List<IDocumentWindow> openedDocuments = new List<IDocumentWindow>();
            // Only the first 50 storages are kept, in their original order.
            if (documentStorages.Count > 50)
            {
                this.Invoke((MethodInvoker)(() => MessageBox.Show(EldaRen.Resources.Resource.ExpressEditionDocumentsCountLimitText,
                                                                  EldaRen.Resources.Resource.ExpressEditionDocumentsCountLimitTitle,
                                                                      MessageBoxButtons.OK, MessageBoxIcon.Information)));
                documentStorages = documentStorages.GetRange(0, 50);
            }
            // An empty selection only writes to the log and shows the general report. The current
            // validation results are left untouched.
            if (documentStorages.Count == 0)
            {
                ApplicationContext.Logger.WriteLogLine(EldaRen.Resources.Resource.NoDocumentsSelectedToOpen);
                ApplicationContext.Logger.WriteLogLine();
                this.generalReportingToolWindow.Activate();
                return new List<IDocumentWindow>();
            }

            Cursor previousCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            // Results are reset before any validation, because both the single and the batch paths
            // append to this list.
            validationResultsList.ValidationResults = new MetadataValidationResult();
            this.reportingToolWindow.Activate();
            // openedDocuments gets the windows that already hold any requested storage. The
            // returned list holds only storages that no window contains yet. The window opened
            // for them is added below.
            List<BaseDocumentStorage> documentsToOpen = this.FindNotOpenedDocuments(documentStorages, openedDocuments);
            if (validateOnOpen)
            {
                List<Uri> locationsToValidate = new List<BaseDocumentStorage>(documentStorages).ConvertAll<Uri>(
                st => st.Url);
                // Already opened windows are validated against the full list of requested URLs,
                // not only their own.
                ValidateAlreadyOpenedDocuments(openedDocuments, locationsToValidate);
            }
            // A single document is opened and validated synchronously, so its results are already
            // in the list when the summary below is printed.
            if (documentsToOpen.Count == 1)
            {
                //there are just single document to open - simplify it
                IDocumentWindow opened = this.OpenDocument(documentsToOpen[0], validateOnOpen);
                if (opened != null)
                    openedDocuments.Add(opened);
            }
            // Two or more documents go into one batch window that is filled in the background. Its
            // summary is printed by DocumentOpenerWorker once the last document has been handled.
            if (documentsToOpen.Count > 1)
            {
                BatchDocumentWindow documentWindow = new BatchDocumentWindow();
                documentWindow.DockManager = this.dockManager;
                documentWindow.Activate(true);
                documentWindow.ModifiedChanged += new EventHandler(DocumentWindow_ModifiedChanged);
                documentWindow.Closing += new TabbedMdiWindowClosingEventHandler(documentWindow_Closing);
                documentWindow.CommandsAvailabilityChanged += new EventHandler(documentWindow_CommandsAvailabilityChanged);
                openedDocuments.Add(documentWindow);

                // The flags are set before the work item is queued, because DocumentOpenerWorker
                // reads StopBatchOpenOperation and BatchOpenInProgress. The command updates come
                // after them so they reflect the running batch.
                BatchOpenInProgress = true;
                StopBatchOpenOperation = false;
                BatchOperationTargetWindow = documentWindow;
                UpdateDocumentCommands();
                UpdateProjectCommands();
                // The storages are copied into a new LinkedList, so RemoveFirst in the worker
                // never changes documentsToOpen.
                ThreadPool.QueueUserWorkItem(delegate { DocumentOpenerWorker(documentWindow, new LinkedList<BaseDocumentStorage>(documentsToOpen), validateOnOpen); });
            }
            else if (validateOnOpen)
            {
                // This else belongs to the batch test, so the summary is printed here when zero or
                // one document was opened.
                PrintValidationSummary(validationResultsList.ValidationResults);
            }
            Cursor = previousCursor;
            // BatchOperationTargetWindow is only non-null while a batch is running, including one
            // started by this call.
            if (this.BatchOperationTargetWindow!=null)

            {
                this.BatchOperationTargetWindow.Cursor = previousCursor;
            }
            return openedDocuments;
        }

        private void ValidateAlreadyOpenedDocuments(List<IDocumentWindow> openedDocuments, List<Uri> urlsToValidate)
        {
            foreach (IMetadataValidationTarget document in openedDocuments)
            {
                MetadataValidationResult alreadyOpenedDocumentsResult = new MetadataValidationResult();
                document.ValidateMetadata(alreadyOpenedDocumentsResult, urlsToValidate);
                validationResultsList.AppendValidationResults(alreadyOpenedDocumentsResult );
            }
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            ApplicationIdle = true;
        }


        /// <summary>
        /// Retrieves the list of storages of not opened documents and fills the supplied list of opened documents 
        /// with the opened documents
        /// </summary>
        /// <param name="documentStorages">the list of document storages - names of documents to open</param>
        /// <param name="openedDocuments">the list to fill with opened documents</param>
        /// <returns></returns>
        private List<BaseDocumentStorage> FindNotOpenedDocuments(IEnumerable<BaseDocumentStorage> documentStorages, List<IDocumentWindow> openedDocuments)
        {
            List<BaseDocumentStorage> alreadyOpenedDocuments = new List<BaseDocumentStorage>();
            // A storage that matches several windows is recorded once per window. openedDocuments
            // still gets each window only once.
            foreach (BaseDocumentStorage storage in documentStorages)
            {
                foreach (IDocumentWindow docWindow in dockManager.DocumentWindows)
                {
                    if (docWindow.ContainsDocument(storage.Url))
                    {
                        alreadyOpenedDocuments.Add(storage);
                        if (!openedDocuments.Contains(docWindow))
                        {
                            openedDocuments.Add(docWindow);
                        }
                    }
                }
            }
            List<BaseDocumentStorage> notOpenedDocuments = new List<BaseDocumentStorage>(documentStorages);
            notOpenedDocuments.RemoveAll(delegate(BaseDocumentStorage st)
            {
                return alreadyOpenedDocuments.Contains(st);
            });

            return notOpenedDocuments;
        }

        #endregion

        #region Properties

        public BatchDocumentWindow BatchOperationTargetWindow
        {
            get { return this._batchDocumentWindow; }
            set { this._batchDocumentWindow = value; }
        }

        public bool ApplicationIdle
        {
            get { return this._applicationIdle; }
            set { this._applicationIdle = value; }
        }

        /// <summary>
        /// Retrieves the flag indicating whether the batch operation is running
        /// </summary>
        public bool BatchOpenInProgress
        {
            get { return _batchOpenInProgress; }
            set 
            {
                // Ending a batch also clears its target window.
                _batchOpenInProgress = value;
                if (!_batchOpenInProgress)
                    this.BatchOperationTargetWindow = null;
            }
        }

        /// <summary>
        /// Retrieves the flag indicating whether validation of meta data can be performed
        /// </summary>
        public bool CanValidateMetaData
        {
            get { return _canValidateMetaData; }
            private set { _canValidateMetaData = value; }
        }

        /// <summary>
        /// Retrieves or sets the flag to stop running operation of batch open
        /// </summary>
        public bool StopBatchOpenOperation
        {
            get { return this._stopBatchOpenOperation; }
            set { this._stopBatchOpenOperation = value; }
        }

        /// <summary>
        /// Retrieves the property to indicate whether the DockForm is fully initialized
        /// </summary>
        public Boolean Initialized
        {
            get { return this._initialized; }
            set { this._initialized = value; }
        }
        #endregion
    }
}
