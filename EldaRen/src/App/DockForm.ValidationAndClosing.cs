/*
 * Routes metadata validation to whichever panel or document window has focus, shows any results,
 * and passes requests about a single result on to the open document window that holds its source.
 * It also manages closing. A document window that is the target of a running batch open is held
 * until the batch stops. Closing a window drops its validation results and saves the layouts of
 * its panels. Closing the form saves and closes the project's documents, asks whether to save the
 * project, and then clears the project context. The main window's state is also stored to and read
 * back from settings.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Web.Services.Protocols;
using DevExpress.Data;
using LogicNP.CryptoLicensing;
using Microsoft.ExceptionMessageBox;
using EldaRen.Components;
using EldaRen.Components.Utils;
using EldaRen.Controls;
using ElementConflictResolver = EldaRen.Controls.ctlMetadataGrid.ElementConflictResolver;
using EldaRen.Resources;
using EldaRen.UpdateCheck;
using metalib;
using metalib.Documents;
using metalib.DocumentStorages;
using System.Windows.Forms;

namespace EldaRen.App
{
    /// <summary>
    /// Main form of the application.
    /// </summary>
    public partial class DockForm : Form,  IMetadataValidationTarget
    {
        #region Methods

        /// <summary>
        /// Only the document-window branch assigns allResults. After the explorer branches it stays
        /// null, so the results list and summary are left alone and null is returned.
        /// </summary>
        public MetadataValidationResult ValidateMetadata()
        {
            MetadataValidationResult allResults = null;
            if (dockManager.FocusedToolWindow == projectexplorerToolWindow)
                ctlExplorer.ValidateMetadata();
            else if (dockManager.FocusedToolWindow == ftpExplorerToolWindow)
                ftpExplorer1.ValidateMetadata();
            else if (SelectedDocumentWindow != null)
            {
                allResults = SelectedDocumentWindow.ValidateMetadata();
            }
            if (allResults != null)
            {
                // This replaces the whole contents of the results list rather than adding to it,
                // then prints a summary of the same result object.
                this.validationResultsList.ValidationResults = allResults;
                PrintValidationSummary(allResults);
            }
            return allResults;
        }

        /// <summary>
        /// Each open document window adds its findings for the listed documents.
        /// </summary>
        public void ValidateMetadata(MetadataValidationResult result, List<Uri> urlsOfDocumentsToValidate)
        {
            // The same result object is given to every document window in turn, so all their
            // findings build up in the one instance the caller passed in.
            foreach (IDocumentWindow window in dockManager.DocumentWindows)
            {
                window.ValidateMetadata(result, urlsOfDocumentsToValidate);
            }
        }

        /// <summary>
        /// Scans ActiveDocuments in order and returns the first window that claims the result's
        /// source, or null when no open window does.
        /// </summary>
        private IDocumentWindow FindDocumentWindowForValidationResult(MetadataElementValidationResult result)
        {
            foreach (IDocumentWindow window in dockManager.ActiveDocuments)
            {
                if (window.ContainsValidationResultSource(result))
                {
                    return window;
                }
            }
            return null;
        }

        /// <summary>
        /// Lets the form act as a validation target that answers for the sources held by any of its
        /// open documents.
        /// </summary>
        public bool ContainsValidationResultSource(MetadataElementValidationResult result)
        {
            return FindDocumentWindowForValidationResult(result) != null;
        }

        /// <summary>
        /// Finds the owning window with the same first-match scan and lets that window focus the
        /// element.
        /// </summary>
        public void FocusValidationResultSource(MetadataElementValidationResult result)
        {
            IDocumentWindow window = FindDocumentWindowForValidationResult(result);
            window.FocusValidationResultSource(result);
        }

        /// <summary>
        /// The success flag comes back from the owning window found by the scan.
        /// </summary>
        public bool FixValidationResultSource(MetadataElementValidationResult result)
        {
            IDocumentWindow window = FindDocumentWindowForValidationResult(result);
            return window.FixValidationResultSource(result);
        }

        /// <summary>
        /// Pastes into the currently selected document only. It returns false when the selection is
        /// not a document window, for example when nothing is selected.
        /// </summary>
        public bool CreateElementInActiveDocumentWindow(List<ClipboardElementData> elementsData, ElementConflictResolver resolver)
        {
            IDocumentWindow window = dockManager.SelectedDocument as IDocumentWindow;
            if (window != null)
            {
                return window.CreateElements(elementsData, resolver);
            }
            return false;
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// When the batch's target window is closing, the close is cancelled and a pool thread
        /// takes over. It sets the stop flag, polls every 100 ms until the batch ends, then uses
        /// Invoke to close the window again on the UI thread. That second close runs through this
        /// handler with BatchOpenInProgress already false, so it is not cancelled again.
        /// </summary>
        private void dockManager_WindowClosing(object sender, ActiproSoftware.UIStudio.Dock.TabbedMdiWindowClosingEventArgs e)
        {
            if (BatchOpenInProgress)
            {
                if (BatchOpenInProgress && e.TabbedMdiWindow == BatchOperationTargetWindow)
                {
                    e.Cancel = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(delegate(object state)
                                                             {
                                                                 this.StopBatchOpenOperation = true;
                                                                 while (this.BatchOpenInProgress)
                                                                     Thread.Sleep(100);
                                                                 this.Invoke(
                                                                     new MethodInvoker(
                                                                         delegate
                                                                         {
                                                                             e.TabbedMdiWindow.Close(ActiproSoftware.UIStudio.Dock.TabbedMdiWindowCloseReason.User);
                                                                         }));
                                                             }));
                }
            }
        }

        /// <summary>
        /// Every URL the closed window reported has its results removed. A window showing several
        /// documents therefore clears all of them before the save commands are refreshed.
        /// </summary>
        private void dockManager_WindowClosed(object sender, ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventArgs e)
        {
            IDocumentWindow window = e.TabbedMdiWindow as IDocumentWindow;
            if (window != null)
            {
                //Remove validation results for the document being closed.
                foreach (Uri documentUri in window.DocumentUrls)
                {
                    this.validationResultsList.RemoveResultsForDocument(documentUri);
                }

                UpdateSaveCommands();
            }

            //Save layout
            List<ILayoutSupportTool> layoutSupportPanels = new List<ILayoutSupportTool>();
            // The list is filled through ref with the layout-support panels found in the closed
            // window. It runs for every closed window, whether or not it is a document window.
            FindLayoutSupportPanels(e.TabbedMdiWindow, ref layoutSupportPanels);
            foreach (ILayoutSupportTool panel in layoutSupportPanels)
            {
                panel.SaveLayout();
            }
        }

        /// <summary>
        /// The form closes only when CloseCurrentProject reports success. A false result keeps both
        /// the form and the project open.
        /// </summary>
        private void DockForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelled by the documents' save prompt (OnClosing): the project stays open.
            if (!e.Cancel)
                e.Cancel = !CloseCurrentProject();
        }

        /// <summary>
        /// Returns true when nothing is modified or the user answers No, which drops the changes.
        /// Yes gives the result of SaveProject, and Cancel gives false.
        /// </summary>
        private bool EnsureProjectSaved()
        {
            if (ApplicationContext.IsProjectModified)
            {
                DialogResult result = MessageBox.Show(string.Format(Resource.ProjectSavePromptText, ApplicationContext.CurrentProject.Name), Resource.ProjectSavePromptTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                switch (result)
                {
                    case DialogResult.Cancel:
                        return false;

                    case DialogResult.Yes:
                        {
                            return SaveProject();
                        }
                }
            }

            return true;
        }

        /// <summary>
        /// Only windows opened in project context are considered. Those whose state is not
        /// Unchanged go to one shared save dialog, and Cancel there leaves every window open and
        /// returns false.
        /// </summary>
        private bool SaveAndCloseProjectDocuments()
        {
            List<IDocumentWindow> projectDocuments = new List<IDocumentWindow>();
            foreach (IDocumentWindow window in this.dockManager.DocumentWindows)
                if (window.IsOpenedInProjectContext)
                    projectDocuments.Add(window);

            List<IDocumentWindow> unsavedDocuments = projectDocuments.FindAll(dw => dw.InnerDocumentState != DocumentState.Unchanged);

            bool cancel = ShowSaveDocumentsForm(unsavedDocuments) == DialogResult.Cancel;

            //Close all associated documents.
            this.IgnoreModifiedDocumentClose = true;
            try
            {
                if (!cancel)
                    foreach (ActiproSoftware.UIStudio.Dock.TabbedMdiWindow window in projectDocuments)
                    {
                        window.Close(ActiproSoftware.UIStudio.Dock.TabbedMdiWindowCloseReason.User);
                    }
            }
            finally
            {
                this.IgnoreModifiedDocumentClose = false;
            }

            return !cancel;
        }

        /// <summary>
        /// Returns the tab titles of ActiveDocuments in their enumeration order.
        /// </summary>
        public List<string> DocumentWindows
        {
            get
            {
                var names = new List<string>();
                foreach (ActiproSoftware.UIStudio.Dock.DocumentWindow doc in this.dockManager.ActiveDocuments)
                {
                    names.Add(doc.Text);
                }
                return names;
            }
        }

        /// <summary>
        /// Documents are handled first, then the project prompt. A cancel at either step returns
        /// false with the project still loaded. Only after both succeed are the project, its
        /// modified flag and the log cleared, under a wait cursor that is always restored.
        /// </summary>
        private bool CloseCurrentProject()
        {
            //save documents
            if (!SaveAndCloseProjectDocuments())
                return false;

            if (!EnsureProjectSaved())
                return false;

            Cursor oldCursor = Cursor;
            Cursor = Cursors.WaitCursor;
            try
            {
                ApplicationContext.CurrentProject = null;
                ApplicationContext.IsProjectModified = false;
                ApplicationContext.Logger.ClearLog();
                return true;
            }
            finally
            {
                Cursor = oldCursor;
            }
        }

        /// <summary>
        /// Only a stored "Maximized" is applied. Any other state, such as "Minimized" or "Normal",
        /// and text that Enum.Parse rejects are ignored, so the form keeps its default state.
        /// </summary>
        private void LoadWindowState()
        {
            if (!String.IsNullOrEmpty(Properties.Settings.Default.MainWindowState))
            {
                try
                {
                    var state =
                        (FormWindowState)
                        Enum.Parse(typeof(FormWindowState), Properties.Settings.Default.MainWindowState);
                    if (state == FormWindowState.Maximized)
                    {
                        this.WindowState = state;
                    }
                }
                catch
                {
                }
            }
        }

        private void SaveWindowState()
        {
            // Stores the enum name, for example "Maximized", in the settings object. Persisting
            // the settings is not done here.
            Properties.Settings.Default.MainWindowState = this.WindowState.ToString();
        }

        private void dockManager_WindowFocused(object sender, ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventArgs e)
        {
            // Command availability is refreshed whenever a window is focused, a window is
            // activated or the form is activated, so it follows the active tool window.
            UpdateToolWindowCommands();
        }

        private void dockManager_WindowActivated(object sender, ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventArgs e)
        {
            UpdateToolWindowCommands();
        }

        private void DockForm_Activated(object sender, EventArgs e)
        {
            UpdateToolWindowCommands();
        }

        private void elementsPanel_Click(object sender, EventArgs e)
        {
        }

        private void generalReportingToolWindow_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
