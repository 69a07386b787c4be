using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using System.Web.Services;
using System.Web.Services.Protocols;
using metalib;
using metalib.DocumentStorages.Ftp;
using metalib.DocumentStorages;
using metalib.DocumentTypePlugins;
using metalib.Documents;
using EldaRen.Components;
using EldaRen.Components.Commands;
using EldaRen.Controls;
using EldaRen.Data;
using EldaRen.Properties;
using EldaRen.Resources;
using System.Timers;
using ActiproSoftware.UIStudio.Bar;
using ActiproSoftware.UIStudio.Dock;
using EldaRen.Forms;

namespace EldaRen.App
{
    /// <summary>
    /// Main EldaRen Window
    /// </summary>
    public partial class DockForm : Form, IMetadataValidationTarget
    {
        #region Document Commands

        /// <summary>
        /// Recomputes the enabled state of the document, element-set and metadata commands from
        /// current state on each call. Nothing from earlier calls is kept, so the result reflects
        /// only the selection, the project and the batch flag at call time. It has to run again
        /// after any of these change, or the bar keeps showing stale states. With no selected
        /// window, every document command ends up disabled.
        /// </summary>
        public void UpdateDocumentCommands()
        {
            // Every flag starts false, so the no-window case needs no else branch: a null window
            // leaves all of them off.
            bool canSaveDocumentAs         = false;
            bool canViewCode               = false;
            bool canViewPreview            = false;
            bool canViewSplit              = false;
            bool canViewFull               = false;
            bool canIndentOutdent          = false;
            bool canCopyCut                = false;
            bool canPaste                  = false;
            bool canDelete                 = false;
            bool canChangeLineMarkingMode  = false;
            bool canSelectAll              = false;
            bool canPrint                  = false;
            bool canChangeCharacterCasing  = false;
            bool canShowFindReplaceForm    = false;
            bool canUserOperateDocument    = false;

            // Document type specyfic commands.
            IDocumentWindow documentWindow = SelectedDocumentWindow;
            if (documentWindow != null)
            {
                // Each flag is copied from the window's own capability, so the window type decides
                // what works. A preview-capable window reports CanViewPreview true, while other
                // window types can report false.
                canSaveDocumentAs        = documentWindow.CanSaveDocumentAs;
                canViewCode              = documentWindow.CanViewCode;
                canViewPreview           = documentWindow.CanViewPreview;
                canViewSplit             = documentWindow.CanViewSplit;
                canViewFull              = documentWindow.CanViewFull;
                canIndentOutdent         = documentWindow.CanIndentOutdent;
                canCopyCut               = documentWindow.CanCopyCut;
                canPaste                 = documentWindow.CanPaste;
                canDelete                = documentWindow.CanDelete;
                // The property read here is CanChangeLineModificationsMarkingMode. It drives the
                // Edit.MarkLineModifications button further down.
                canChangeLineMarkingMode = documentWindow.CanChangeLineModificationsMarkingMode;
                canSelectAll             = documentWindow.CanSelectAll;
                canPrint                 = documentWindow.CanPrint;
                canChangeCharacterCasing = documentWindow.CanChangeCharacterCasing;
                canShowFindReplaceForm   = documentWindow.CanShowFindReplaceForm;
                // Having a window selected is enough for close, the export commands and the
                // available-elements list, whatever the document type.
                canUserOperateDocument   = true;
            }

            // Available elements list commands.
            this.availableElementsList.CommandsEnabled = canUserOperateDocument;

            // Commands are looked up by full name in the bar manager's collection. The strings
            // must match the names the bar defines, which are the same names the switch in
            // barManager_CommandClick uses.
            this.barManager.Commands["File.CloseDocument"].Enabled = canUserOperateDocument;
            this.barManager.Commands["File.SaveAs"].Enabled = canSaveDocumentAs;
            this.barManager.Commands["View.Code"].Enabled = canViewCode;
            this.barManager.Commands["View.Preview"].Enabled = canViewPreview;
            this.barManager.Commands["View.Split"].Enabled = canViewSplit;
            this.barManager.Commands["View.Full"].Enabled = canViewFull;
            // Export commands are matched by prefix rather than by name. Every command whose full
            // name starts with "File.ExportTo", such as File.ExportToPdf or File.ExportToHTML,
            // follows canUserOperateDocument. A new export command named this way is covered
            // without changing this loop.
            foreach (BarCommand command in this.barManager.Commands)
            {
                if (command.FullName.StartsWith("File.ExportTo"))
                {
                    command.Enabled = canUserOperateDocument;
                }

            }
            // Pairs of commands share one flag: Indent and Outdent use canIndentOutdent, and Cut
            // and Copy use canCopyCut. Print, PrintPreview and PageSetup all follow canPrint.
            this.barManager.Commands["Edit.Indent"].Enabled = canIndentOutdent;
            this.barManager.Commands["Edit.Outdent"].Enabled = canIndentOutdent;
            this.barManager.Commands["Edit.Cut"].Enabled = canCopyCut;
            this.barManager.Commands["Edit.Copy"].Enabled = canCopyCut;
            this.barManager.Commands["Edit.Paste"].Enabled = canPaste;
            this.barManager.Commands["Edit.Delete"].Enabled = canDelete;
            this.barManager.Commands["Edit.SelectAll"].Enabled = canSelectAll;
            this.barManager.Commands["Edit.Find"].Enabled = canShowFindReplaceForm;
            this.barManager.Commands["File.Print"].Enabled = canPrint;
            this.barManager.Commands["File.PrintPreview"].Enabled = canPrint;
            this.barManager.Commands["File.PageSetup"].Enabled = canPrint;

            // Projct Explorer custom commads
            this.barManager.Commands["Edit.FindandReplaceMetadata"].Enabled = false;
            // These element-set commands are forced off first and switched back on only by the
            // nested checks below. If any condition fails, they stay off without an explicit else.
            this.barManager.Commands["ElementSet.ElementSet"].Enabled = false;
            this.barManager.Commands["ElementSet.Server"].Enabled = false;

            // Enable if there is an active element set defined in the project.
            if (ApplicationContext.CurrentProject != null)
            {
                // Find-and-replace-metadata needs all four conditions at once: a current project,
                // an element set on it, no batch open running, and a selected window. Example:
                // with a project and an element set but no open document, the command stays
                // disabled.
                if (ApplicationContext.CurrentProject.ElementSet != null)
                {
                    // Enable if a project is defined in application context and batch run is not in progress.
                    if (!BatchOpenInProgress)
                    {
                        // Enable if a document is in focus.
                        if (documentWindow != null)
                        {
                            this.barManager.Commands["Edit.FindandReplaceMetadata"].Enabled = true;
                        }
                    }
                }
            }

            // Enable if a project is defined in application context and batch run is not in progress.
            if (ApplicationContext.CurrentProject != null)
            {
                // The server and element-set combo boxes need only a project and no batch run.
                // They stay usable with no document open.
                if (!BatchOpenInProgress)
                {
                    this.barManager.Commands["ElementSet.ElementSet"].Enabled = true;
                    this.barManager.Commands["ElementSet.Server"].Enabled = true;
                }
            }

            // Find and replace metadata dialog box instance to refresh documetn grid for currently selected document window.
            if (_findReplaceMetadataForm != null)
            {
                // While the metadata find/replace form is open, it is handed the current window
                // list on every refresh, so documents opened or closed since it appeared show up
                // in its grid.
                _findReplaceMetadataForm.DocumentWindows = this.DocumentWindows;
            }

            // Disable commands bases on selected document type.
            BarButtonCommand markLineModificationsCommand = this.barManager.Commands["Edit.MarkLineModifications"] as BarButtonCommand;
            // canChangeLineMarkingMode can only be true when documentWindow was non-null, so
            // reading LineModificationMarkingEnabled here never touches a null window. Checked
            // mirrors that window's own setting, so switching tabs shows each window's state.
            // Otherwise the button is both disabled and unchecked.
            if (canChangeLineMarkingMode)
            {
                markLineModificationsCommand.Enabled = true;
                markLineModificationsCommand.Checked = documentWindow.LineModificationMarkingEnabled;
            }
            else
            {
                markLineModificationsCommand.Enabled = false;
                markLineModificationsCommand.Checked = false;
            }

            // Enable if a project with an element set is defined, batch run is not in progress and a document is in focus.
            this.barManager.Commands["Tools.EditMetadata"].Enabled = ApplicationContext.CurrentProject != null && ApplicationContext.CurrentProject.ElementSet != null && !BatchOpenInProgress && documentWindow != null;
        }

        #endregion

        #region Event Handlers

        private void Handle_HelpShowAboutMenu_Action()
        {
            // The about box is shown modally and disposed by the using block once it closes.
            using (AboutBox aboutBox = new AboutBox())
            {
                aboutBox.ShowDialog();
            }
        }

        /// <summary>
        /// Handles the help help action.
        /// </summary>
        private void Handle_HelpHelp_Action()
        {
            // Hands the help location to Help.ShowHelp with this form as parent, so the help
            // system opens it.
            Help.ShowHelp(this, "http://docs.vendor.example");
        }

        private void Handle_HelpCheckForUpdates_Action()
        {
            // Starts the version check with its argument set to true. What that argument changes
            // is decided inside StartVersionCheck.
            StartVersionCheck(true);
        }

        private void Handle_WindowDropDownButton_Action()
        {
            // Sets how the tab strip of the tabbed document area shows overflow tabs: here as a
            // drop-down list. The scroll handler below selects the other style.
            this.dockManager.TabbedMdiContainerButtonStyle = TabbedMdiContainerButtonStyle.DropDown;
        }

        private void Handle_WindowMDIButtonScroll_Action()
        {
            // Shows overflow document tabs with scroll buttons instead of a drop-down list.
            this.dockManager.TabbedMdiContainerButtonStyle = TabbedMdiContainerButtonStyle.Scroll;
        }

        private void Handle_ToolsOptions_Action()
        {
            // The options dialog is modal and disposed after it closes. Any settings it changes
            // are handled inside OptionsForm.
            using (OptionsForm form = new OptionsForm())
            {
                form.ShowDialog();
            }
        }

        private void Handle_EditCustomize_Action()
        {
            // Turns on customize mode for every bar element, letting the user rearrange menus and
            // toolbars.
            barManager.CustomizeMode = BarCustomizeMode.All;
        }

        private void Handle_ToolsProjectProperties_Action()
        {
            // The dialog is shown with this form as owner. Exceptions raised while it is open are
            // caught below.
            using (ProjectPropertiesForm form = new ProjectPropertiesForm())
            {
                try
                {
                    // Any exception raised while the properties dialog is open is reported as a
                    // message box instead of propagating.
                    form.ShowDialog(this);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }

        private void Handle_ElementSetCheckUpdates_Action()
        {
        }

        private void Handle_EditFind_Action()
        {
            // Edit.Find is enabled only when the selected window reports CanShowFindReplaceForm.
            // The window shows its own text find dialog.
            IDocumentWindow documentWindow = SelectedDocumentWindow;

            documentWindow.ShowFindReplaceForm();
        }

        private void Handle_EditFindandReplaceMetadata_Action()
        {
            ShowFindReplaceMetadataForm();
        }

        /// <summary>
        /// Keeps at most one metadata find/replace form. Any earlier instance is disposed, and a
        /// new one is built for the selected window's CurrentGridView. The new form is modeless,
        /// topmost and owned by this form. It keeps the window list, which UpdateDocumentCommands
        /// refreshes while _findReplaceMetadataForm is non-null. A selected window is required,
        /// because its grid view is read twice.
        /// </summary>
        public void ShowFindReplaceMetadataForm()
        {
            if (this._findReplaceMetadataForm != null)
            {
                // Disposing the old instance first releases its handle. The field is overwritten
                // on the next line, so only the new form stays reachable.
                this._findReplaceMetadataForm.Dispose();
            }
            this._findReplaceMetadataForm = new FindReplaceMetadataForm(this.SelectedDocumentWindow.CurrentGridView);
            // The grid view goes both to the constructor and to CurrentGridView. Both read the
            // same selected window at the same moment.
            this._findReplaceMetadataForm.CurrentGridView = this.SelectedDocumentWindow.CurrentGridView;
            // TopMost keeps the modeless form visible above the main window while the user clicks
            // between documents.
            this._findReplaceMetadataForm.TopMost = true;
            this._findReplaceMetadataForm.DocumentWindows = this.DocumentWindows;
            // Show with this form as owner makes it non-modal, so the method returns immediately
            // while the form stays open.
            this._findReplaceMetadataForm.Show(this);
        }



        /// <summary>
        /// Handles the view preview action.
        /// </summary>
        private void Handle_ViewPreview_Action()
        {
            // The View.* commands are enabled only from the selected window's CanView... flags in
            // UpdateDocumentCommands.
            HtmlDocumentWindow documentWindow = (HtmlDocumentWindow)SelectedDocumentWindow;

            // The cast requires the selected window to be an HtmlDocumentWindow. Any other window
            // type makes the cast throw InvalidCastException before ViewPreview is called.
            documentWindow.ViewPreview();
        }

        /// <summary>
        /// Handles the view split action.
        /// </summary>
        private void Handle_ViewSplit_Action()
        {
            // Same cast as the preview handler. Split mode is entered through the
            // HtmlDocumentWindow itself.
            HtmlDocumentWindow documentWindow = (HtmlDocumentWindow)SelectedDocumentWindow;

            documentWindow.ViewSplit();
        }

        /// <summary>
        /// Handles the view code action.
        /// </summary>
        private void Handle_ViewCode_Action()
        {
            // Switches the same HTML window to its code view.
            HtmlDocumentWindow documentWindow = (HtmlDocumentWindow)SelectedDocumentWindow;

            documentWindow.ViewCode();
        }

        /// <summary>
        /// Handles the view full action.
        /// </summary>
        private void Handle_ViewFull_Action()
        {
            // Switches the same HTML window to its full view.
            HtmlDocumentWindow documentWindow = (HtmlDocumentWindow)SelectedDocumentWindow;

            documentWindow.ViewFull();
        }

        /// <summary>
        /// Activates the tool window.
        /// </summary>
        /// <param name="toolWnd">Tool window definition object.</param>
        private void ActivateToolWindow(ToolWindow toolWnd)
        {
            // Used by the View panel commands in the dispatcher, each passing one of the form's
            // tool-window fields.
            toolWnd.Activate();
        }

        /// <summary>
        /// Handles the edit undo action.
        /// </summary>
        private void Handle_EditUndo_Action()
        {
            // Undo and redo go through the shared UndoRedoHistory instead of the selected window.
            // UpdateDocumentCommands does not set their enabled state, so it does not depend on
            // the selection.
            UndoRedoHistory.Undo();
        }

        /// <summary>
        /// Handles the edit redo action.
        /// </summary>
        private void Handle_EditRedo_Action()
        {
            // Redo uses the same shared history as undo.
            UndoRedoHistory.Redo();
        }

        /// <summary>
        /// Handles the edit paste action.
        /// </summary>
        private void Handle_EditPaste_Action()
        {
            // The edit handlers from here on call SelectedDocumentWindow without a null check.
            // Their commands are enabled only from that window's flags in UpdateDocumentCommands.
            SelectedDocumentWindow.Paste();
        }

        /// <summary>
        /// Handles the edit outdent action.
        /// </summary>
        private void Handle_EditOutdent_Action()
        {
            SelectedDocumentWindow.Outdent();
        }

        /// <summary>
        /// Handles the edit make uppercase action.
        /// </summary>
        private void Handle_EditMakeUppercase_Action()
        {
            // The casing handlers pass the Windows Forms CharacterCasing value to the window.
            // Upper and Lower are the two values used here.
            SelectedDocumentWindow.ChangeCharacterCasing(CharacterCasing.Upper);
        }

        /// <summary>
        /// Handles the edit mark line modifications action.
        /// </summary>
        private void Handle_EditMarkLineModifications_Action()
        {
            // The window's marking setting follows the button's Checked value as read at click
            // time. The same value is also written to user settings, so the two match after every
            // click.
            BarButtonCommand markLineModificationsCommand = this.barManager.Commands["Edit.MarkLineModifications"] as BarButtonCommand;
            SelectedDocumentWindow.LineModificationMarkingEnabled = markLineModificationsCommand.Checked;

            // Save markLineModifications settings to user settings.
            Settings.Default.SyntaxEditorMarkLineModifications = markLineModificationsCommand.Checked;
        }

        /// <summary>
        /// Handles the edt select all action.
        /// </summary>
        private void Handle_EditSelectAll_Action()
        {
            // Selects all content in the selected window, as that window defines it.
            SelectedDocumentWindow.SelectAll();
        }

        /// <summary>
        /// Handles the edit make lowercase action.
        /// </summary>
        private void Handle_EditMakeLowercase_Action()
        {
            SelectedDocumentWindow.ChangeCharacterCasing(CharacterCasing.Lower);
        }

        /// <summary>
        /// Handles the edit indent action.
        /// </summary>
        private void Handle_EditIndent_Action()
        {
            SelectedDocumentWindow.Indent();
        }

        /// <summary>
        /// Handles the edit delete action.
        /// </summary>
        private void Handle_EditDelete_Action()
        {
            SelectedDocumentWindow.Delete();
        }

        /// <summary>
        /// Handles the edit cut action.
        /// </summary>
        private void Handle_EditCut_Action()
        {
            SelectedDocumentWindow.Cut();
        }

        /// <summary>
        /// Handles the edit copy action.
        /// </summary>
        private void Handle_EditCopy_Action()
        {
            SelectedDocumentWindow.Copy();
        }


        /// <summary>
        /// Handles the file exit action.
        /// </summary>
        private void Handle_FileExit_Action()
        {
            // All open documents are closed through the dock manager before the form itself is
            // closed. Both steps run in sequence on the same click.
            this.dockManager.CloseAllActiveDocuments(false);
            this.Close();
        }

        /// <summary>
        /// Closes all panels.
        /// </summary>
        private void Handle_WindowCloseAllPanels_Action()
        {
            // Closes every active tool window. The false argument is passed the same way as in the
            // exit handler's CloseAllActiveDocuments.
            this.dockManager.CloseAllActiveToolWindows(false);
        }

        /// <summary>
        /// Displays all inactive panels.
        /// </summary>
        private void Handle_WindowRestoreAllPanels_Action()
        {
            // ActivateAllInactiveToolWindows brings back every closed tool window, including both
            // explorers. The next two lines close those two again.
            this.dockManager.ActivateAllInactiveToolWindows();
            // The explorers this edition closes at start-up stay closed.
            this.ftpExplorerToolWindow.Close();
            this.sharepointExplorerToolWindow.Close();
        }

        /// <summary>
        /// Handles the file save workspace layout action.
        /// </summary>
        private void Handle_FileSaveWorkspaceLayout_Action()
        {
            // saveFileDialog is a shared form field, so its filter is overwritten here for layout
            // files. Other users of the dialog set their own filter.
            saveFileDialog.Filter = "Layout Files (*.xml)|*.xml";

            if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The cursor is saved, swapped for the wait cursor and restored in finally. An
                // exception from the save still leaves the original cursor.
                Cursor previousCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // Writes the current tool-window arrangement to the chosen XML file. The load
                    // handler below reads such a file back.
                    this.dockManager.SaveToolWindowLayoutToFile(this.saveFileDialog.FileName);
                }
                finally
                {
                    this.Cursor = previousCursor;
                }
            }
        }

        /// <summary>
        /// Handles the file load workspace layout action.
        /// </summary>
        private void Handle_FileLoadWorkspaceLayout_Action()
        {
            // openFileDialog is shared with Handle_FileOpenDocument_Action, which resets Filter,
            // FileName and FilterIndex itself before use.
            this.openFileDialog.Filter = "Layout Files (*.xml)|*.xml";

            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                Cursor previousCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // Replaces the current tool-window arrangement with the one stored in the
                    // chosen file.
                    this.dockManager.LoadToolWindowLayoutFromFile(this.openFileDialog.FileName);
                }
                finally
                {
                    this.Cursor = previousCursor;
                }
            }
        }

        /// <summary>
        /// Handles the file close document action.
        /// </summary>
        private void Handle_FileCloseDocument_Action()
        {
            // Does nothing when no document is selected. Otherwise the selected document is closed
            // under the wait cursor.
            if (this.dockManager.SelectedDocument != null)
            {
                Cursor previousCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    this.dockManager.SelectedDocument.Close();
                }
                finally
                {
                    this.Cursor = previousCursor;
                }
            }
        }

        /// <summary>
        /// Handles the file close project action.
        /// </summary>
        private void Handle_FileCloseProject_Action()
        {
            // Close currently opened project
            CloseCurrentProject();
        }

        /// <summary>
        /// Handles the file print preview action.
        /// </summary>
        private void Handle_FilePrintPreview_Action()
        {
            this.SelectedDocumentWindow.PrintPreview();
        }

        private void Handle_FileImportDreamweaver_Action()
        {
            // With no project open, the import dialog opens immediately with no prompt.
            if (ApplicationContext.CurrentProject == null)
            {
                using (EldaRen.Forms.ImportProject ip = new Forms.ImportProject())
                {
                    ip.ShowDialog();
                }
            }
            else
            {
                
                // Yes saves then closes the current project before importing. No closes it without
                // saving. Cancel leaves everything as it is and shows no import dialog, and so does a
                // save or close that the user cancels.
                DialogResult saveAnswer = MessageBox.Show("You already have a project open. Do you want to save changes to your current project before importing a new project?", "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (saveAnswer == DialogResult.Yes)
                {
                    // The || short-circuits. If SaveProject returns false, closing is not
                    // attempted, and if the close returns false, the method returns. Example: for
                    // a project with no file path, cancelling the Save As dialog makes
                    // SaveProjectAs return false, so the method returns and the project stays
                    // open.
                    if (!this.SaveProject() || !this.CloseCurrentProject())
                        return;
                    using (EldaRen.Forms.ImportProject ip = new Forms.ImportProject())
                    {
                        ip.ShowDialog();
                    }
                }
                else if (saveAnswer == DialogResult.No)
                {
                    // Clearing the modified flag first records the user's No answer, so the
                    // project is closed as unmodified.
                    ApplicationContext.IsProjectModified = false;
                    if (!this.CloseCurrentProject())
                        return;
                    using (EldaRen.Forms.ImportProject ip = new Forms.ImportProject())
                    {
                        ip.ShowDialog();
                    }
                }
                else if (saveAnswer == DialogResult.Cancel)
                { }

            }
        }


        /// <summary>
        /// Handles the file print action.
        /// </summary>
        private void Handle_FilePrint_Action()
        {
            this.SelectedDocumentWindow.Print();
        }

        /// <summary>
        /// Handles the file page setup action.
        /// </summary>
        private void Handle_FilePageSetup_Action()
        {
            this.SelectedDocumentWindow.PrintPageSetup();
        }

        /// <summary>
        /// Handles the file open document action.
        /// </summary>
        private void Handle_FileOpenDocument_Action()
        {
            // The filter is rebuilt on every open from the registered document-type plugins, so it
            // always matches the types loaded at that moment.
            this.openFileDialog.Filter = BuildOpenDialogFileFilter();
            // FileName is cleared so the previous choice is not prefilled in the dialog.
            this.openFileDialog.FileName = string.Empty;
            // FilterIndex is 1-based in Windows Forms. The stored value restores the filter last
            // chosen, and index 1 is the combined supported-documents entry built first.
            this.openFileDialog.FilterIndex = Settings.Default.FileOpenDialogSelectedFilterIndex;
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                //Save selected filter so that it can be reused for next open dialog.
                Settings.Default.FileOpenDialogSelectedFilterIndex = this.openFileDialog.FilterIndex;

                // The chosen path is routed by extension: .rmproj files open as the current
                // project, and anything else opens as a document window.
                string path = this.openFileDialog.FileName;

                // Is the file the project file?
                if (IsProjectFilePath(path))
                {
                    OpenProject(path);
                }
                else
                {
                    OpenDocument(path);
                }
            }
        }

        /// <summary>
        /// Checks whether the specified file path points to the project file.
        /// </summary>
        /// <param name="path">Path to be checked.</param>
        /// <returns>True if the file path is the project file.</returns>
        private static bool IsProjectFilePath(string path)
        {
            // The comparison ignores case, so ".RMPROJ" opens as a project too. Any other file goes
            // through OpenDocument.
            return string.Equals(Path.GetExtension(path), ".rmproj", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds the Windows Forms filter string: a combined entry first, one entry per document
        /// type, then the project entry. Example: types "Web Page" {htm, html} and "Text" {txt}
        /// give "&lt;all&gt;|*.htm;*.html;*.txt|Web Page (*.htm; *.html)|*.htm;*.html|Text
        /// (*.txt)|*.txt|&lt;projects&gt; (*.rmproj)|*.rmproj". With no plugins, the combined entry
        /// has an empty pattern list.
        /// </summary>
        private string BuildOpenDialogFileFilter()
        {
            List<string> filterList = new List<string>();
            string allDocFilter = string.Empty;
            // Each document type adds one entry of the form "Description (*.a; *.b)|*.a;*.b". The
            // same patterns are collected for the combined entry.
            foreach (IDocumentTypePlugin docPlugin in BaseDocument.DocumentTypePlugins)
            {
                foreach (DocumentType docType in docPlugin.SupportedDocumentTypes)
                {
                    // Each extension is prefixed with "*." exactly as stored, so extensions are
                    // expected without a leading dot.
                    List<string> fileExtensionWithAsterix = new List<string>(docType.FileExtensions).ConvertAll(
                                                                ext => "*." + ext
                                                                );

                    // prepare strings for built in filter
                    string filterElement = string.Join(";", fileExtensionWithAsterix.ToArray());
                    // infoString uses "; " for readability inside the description, while
                    // filterElement uses ";" because that is the pattern separator the dialog
                    // parses.
                    string infoString = string.Join("; ", fileExtensionWithAsterix.ToArray());
                    // compose all documents filter elent
                    allDocFilter += ";" + filterElement;

                    // Build filter element
                    filterList.Add(string.Format("{0} ({1})|{2}", docType.FileTypeDescription, infoString,
                                                 filterElement));
                }
            }
            // Insert 'All files' filter on 1st position
            filterList.Insert(0, string.Format("{0}|{1}", Resource.AllSupportedDocuments, allDocFilter.TrimStart(';')));

            // add Project File Extension at the end positio (so it becomes the default extension)
            filterList.Add(string.Format("{0} (*.rmproj)|*.rmproj", Resource.EldaRenProjects));

            // Bind filters
            return string.Join("|", filterList.ToArray());
        }

        /// <summary>
        /// Handles the file open recent document action.
        /// </summary>
        /// <param name="e">Bar command link event arguments object.</param>
        private void Handle_FileOpenRecentDocument_Action(BarCommandLinkEventArgs e)
        {
            // Each recent-document command carries its MostRecentlyUsedListEntry in Tag. The
            // entry's Path is opened as a document, not checked for a project extension.
            MostRecentlyUsedListEntry entry = e.Command.Tag as MostRecentlyUsedListEntry;

            OpenDocument(entry.Path);
        }

        /// <summary>
        /// Handles the file new document action.
        /// </summary>
        public void Handle_FileNewDocument_Action()
        {
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // CreateDocumentWindow is given null instead of a path. A null result skips
                // activation, but the save commands are still updated.
                DocumentWindow documentWindow = CreateDocumentWindow(null);
                if (documentWindow != null)
                {
                    documentWindow.Activate();
                }

                // Save commands are refreshed after the new window exists, so they reflect the new
                // document.
                UpdateSaveCommands();
            }
            finally
            {
                this.Cursor = previousCursor;
            }
        }

        /// <summary>
        /// Handles the file new project action.
        /// </summary>
        private void Handle_FileNewProject_Action()
        {
            // The wizard appears only when the current project closes. A false from
            // CloseCurrentProject ends the handler with nothing changed.
            if (CloseCurrentProject())
            {
                // Start new project wizard
                using (ProjectWizard wizard = new ProjectWizard())
                {
                    if (wizard.ShowDialog(this) == DialogResult.OK)
                    {
                        Cursor previousCursor = this.Cursor;
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            // Activate project explorer panel
                            projectexplorerToolWindow.Activate();

                            // Set current project; the toolbar boxes show the wizard's server and set
                            ApplicationContext.CurrentProject = wizard.Project;
                            // The server and element-set boxes are refreshed after CurrentProject
                            // is assigned, because they show that project's values.
                            UpdateServerComboBoxes();
                            UpdateElementSetComboBoxes();
                        }
                        finally
                        {
                            this.Cursor = previousCursor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the file save project action.
        /// </summary>
        private void Handle_FileSaveProject_Action()
        {
            this.SaveProject();
        }

        /// <summary>
        /// Saves project file. If project file path is not specified saves it as new project file on file system.
        /// </summary>
        /// <returns>True if document updated succesfully.</returns>
        private bool SaveProject()
        {
            // A project with a file path is saved in place. Without one, the Save As path is taken
            // and its result, false when cancelled, becomes this method's result. An exception
            // from Save propagates after the cursor is restored, and the modified flag stays set.
            Project currentProject = ApplicationContext.CurrentProject;

            if (!string.IsNullOrEmpty(currentProject.ProjectFilePath))
            {
                Cursor previousCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    currentProject.Save();
                    // The modified flag is cleared only after Save returns, so a failed save still
                    // counts as unsaved.
                    ApplicationContext.IsProjectModified = false;
                    // The project is re-added to the recent list by name and path after every
                    // save, keeping its entry current.
                    this.RecentProjects.Add(ApplicationContext.CurrentProject.Name, ApplicationContext.CurrentProject.ProjectFilePath);
                    return true;
                }
                finally
                {
                    this.Cursor = previousCursor;
                }
            }
            else
            {
                return this.SaveProjectAs();
            }
        }

        /// <summary>
        /// Handles the file save project as action.
        /// </summary>
        private void Handle_FileSaveProjectAs_Action()
        {
            this.SaveProjectAs();
        }

        /// <summary>
        /// Display save dialog for selecting project file path and save project.
        /// </summary>
        /// <returns>True if project file was successfully created.</returns>
        private bool SaveProjectAs()
        {
            // The dialog starts at the project's existing folder and file name. With no path yet,
            // it starts in the personal folder with Name plus ".rmproj". Example: an unsaved
            // project named "Site" is offered "Site.rmproj". A cancelled dialog returns false and
            // changes nothing.
            Project currentProject = ApplicationContext.CurrentProject;
            SaveFileDialog fileDialog = new SaveFileDialog();

            if (!string.IsNullOrEmpty(currentProject.ProjectFilePath))
            {
                fileDialog.InitialDirectory = Path.GetDirectoryName(currentProject.ProjectFilePath);
                fileDialog.FileName = Path.GetFileName(currentProject.ProjectFilePath);
            }
            else
            {
                fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                fileDialog.FileName = currentProject.Name + ".rmproj";
            }

            fileDialog.Filter = "EldaRen Projects (*.rmproj)|*.rmproj|All Files(*.*)|*.*";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Cursor previousCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // The chosen file name, minus its extension, becomes the project name before
                    // saving. Saving as "Plan.rmproj" renames the project to "Plan", which is why
                    // the window title is updated afterwards.
                    currentProject.Name = Path.GetFileNameWithoutExtension(fileDialog.FileName);
                    currentProject.Save(fileDialog.FileName);
                    UpdateWindowTitle();
                    ApplicationContext.IsProjectModified = false;
                    this.RecentProjects.Add(ApplicationContext.CurrentProject.Name, ApplicationContext.CurrentProject.ProjectFilePath);
                    return true;
                }
                finally
                {
                    this.Cursor = previousCursor;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles the file save action.
        /// </summary>
        private void Handle_FileSave_Action()
        {
            // Saves only the selected window. SaveDocument reports SOAP failures itself and
            // returns false.
            this.SaveDocument(SelectedDocumentWindow);
        }

        /// <summary>
        /// Handles the file save all action.
        /// </summary>
        private void Handle_FileSaveAll_Action()
        {
            // Only modified windows are saved. A SOAP failure in one makes SaveDocument return
            // false and the loop continues. Any other exception ends the loop at that window.
            foreach (IDocumentWindow documentWindow in this.dockManager.DocumentWindows)
            {
                if (documentWindow.Modified)
                {
                    this.SaveDocument(documentWindow);
                }
            }
        }

        /// <summary>
        /// Saves the document.
        /// </summary>
        /// <param name="docWindow">The doc window.</param>
        /// <returns></returns>
        private bool SaveDocument(IDocumentWindow docWindow)
        {
            // Returns the window's own SaveDocument result. On success with a non-empty path, the
            // path is added to the recent-document list. A SoapException is turned into a message
            // box and false. Other exceptions propagate after the cursor is restored.
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (docWindow.SaveDocument())
                {
                    string documentPath = docWindow.DocumentPath;
                    if (!string.IsNullOrEmpty(documentPath))
                    {
                        this.RecentDocuments.Add(documentPath);
                    }

                    return true;
                }
                return false;
            }
            catch (SoapException se)
            {
                // Get exception from the Detail object.
                string message = se.Detail.InnerText;
                string fileName = docWindow.DocumentPath;

                if (fileName != null)
                {
                    // Only the part after the last '/' is shown. Example: "/site/docs/page.html"
                    // shows "page.html". A path with no '/' gives index -1, so Substring(0) shows
                    // the whole string.
                    int lastSlashIndex = fileName.LastIndexOf('/');
                    fileName = fileName.Substring(lastSlashIndex + 1);

                    // Display friendly message.
                    MessageBox.Show("The file \"" + fileName + "\" can not be saved. Details: " + message, "EldaRen");
                }
                else
                {
                    // With no document path, a generic message is shown with the same detail text.
                    MessageBox.Show("Not all data can be saved. Details: " + message, "EldaRen");
                }

                return false;
            }

            finally
            {
                this.Cursor = previousCursor;
            }
        }

        /// <summary>
        /// Opens the project.
        /// </summary>
        /// <param name="projectFileName">Name of the project file.</param>
        private void OpenProject(string projectFileName)
        {
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The loaded project replaces CurrentProject directly. The open and recent-project
                // handlers call CloseCurrentProject before this. If Load throws, the assignment
                // never happens and the previous project stays current.
                ApplicationContext.CurrentProject = Data.Project.Load(projectFileName);
                // A freshly loaded project matches its file, so the modified flag is cleared.
                ApplicationContext.IsProjectModified = false;
                // Focus Project Explorer toolwindow and explorer control
                projectexplorerToolWindow.Activate();
                projectexplorerToolWindow.Focus();
                // Enable selectServer and selectElementSet on toolstrip
                UpdateElementSetCommands();
                // The recent entry is added only after a successful load, so a failed load leaves
                // the list unchanged.
                this.RecentProjects.Add(ApplicationContext.CurrentProject.Name,
                                        ApplicationContext.CurrentProject.ProjectFilePath);
            }
            finally
            {
                this.Cursor = previousCursor;
            }
        }

        /// <summary>
        /// Handles the file open project action.
        /// </summary>
        private void Handle_FileOpenProject_Action()
        {
            if (CloseCurrentProject())
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    // The filter also offers All Files, so a file with another extension can be
                    // chosen and is passed to Project.Load as is.
                    fileDialog.Filter = "EldaRen Projects (*.rmproj)|*.rmproj|All Files(*.*)|*.*";

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string projectFileName = fileDialog.FileName;
                        OpenProject(projectFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the file open recent project action.
        /// </summary>
        /// <param name="e">Bar command link event arguments object.</param>
        private void Handle_FileOpenRecentProject_Action(BarCommandLinkEventArgs e)
        {
            // As with opening, a recent project is opened only if the current one closes.
            if (CloseCurrentProject())
            {
                // The entry comes from the command's Tag, as with recent documents, and is read
                // only after the current project closed.
                MostRecentlyUsedListEntry entry = e.Command.Tag as MostRecentlyUsedListEntry;

                OpenProject(entry.Path);
            }
        }



        /// <summary>
        /// Handles the edit stop operation action.
        /// </summary>
        public void Handle_EditStopOperation_Action()
        {
            // Only sets StopBatchOpenOperation. This handler stops nothing itself; the running
            // operation has to read the flag.
            this.StopBatchOpenOperation = true;
        }

        /// <summary>
        /// Handles the edit edit metadata action.
        /// </summary>
        public void Handle_EditEditMetadata_Action()
        {
            // Tools.EditMetadata is enabled only with a project, an element set, no batch run and
            // a selected window, as computed in UpdateDocumentCommands.
            this.SelectedDocumentWindow.BatchEditMetadata();            
        }

        /// <summary>
        /// Handles the edit validate action.
        /// </summary>
        public void Handle_EditValidate_Action()
        {
            // Validation runs under the wait cursor. If ValidateMetadata throws, the compliance
            // window is not activated, but the cursor is still restored.
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Validate metadata.
                ValidateMetadata();
                // Activate Compliance toolWindow
                reportingToolWindow.Activate();

            }
            finally
            {
                this.Cursor = previousCursor;
            }
        }


        /// <summary>
        /// Writes three log lines: documents scanned, errors, and compliant documents. Example: 1
        /// scanned URL and 3 results, 1 of them Success, with 0 compliant give "1 Document Scanned
        /// for Validation", "2 Document Validation Errors", "0 Documents Compliant". A count of
        /// zero takes the plural form.
        /// </summary>
        static private void PrintValidationSummary(MetadataValidationResult validationResult)
        {
            // Counts choose singular or plural wording.
            ApplicationContext.Logger.WriteLogLine(string.Format("{0} {1} Scanned for Validation",
                validationResult.ValidatedDocumentsUrls.Count,
              validationResult.ValidatedDocumentsUrls.Count == 1 ? "Document" : "Documents"
            ));
            // Success results (complied elements) are listed but are no errors.
            int errorsCount = validationResult.ValidationErrors.FindAll(r => r.Severity != ValidationErrorSeverity.Success).Count;
            ApplicationContext.Logger.WriteLogLine(string.Format("{0} Document Validation {1}",
                errorsCount,
                errorsCount == 1 ? "Error" : "Errors"
            ));

            ApplicationContext.Logger.WriteLogLine(string.Format("{0} {1} Compliant",
                validationResult.CompliantDocumentsCount,
                validationResult.CompliantDocumentsCount == 1 ? "Document" : "Documents"
            ));
        }

        /// <summary>
        /// Sizes the explorer control to its tool window and redraws it. It does nothing while
        /// ctlExplorer is null.
        /// </summary>
        private void RefreshProjectExplorer()
        {
            if (ctlExplorer != null)
            {
                ctlExplorer.Width = projectexplorerToolWindow.Width;
                ctlExplorer.Height = projectexplorerToolWindow.Height;
                ctlExplorer.Refresh();
            }
        }



        /// <summary>
        /// Handles the server combo box changed.
        /// </summary>
        public void Handle_ElementSet_Server_Action()
        {
            // The form is found through the bar manager's host container control rather than
            // through this.
            DockForm parentForm = (DockForm)barManager.HostContainerControl.FindForm();
            try
            {
                BarComboBoxCommand comboBoxCommand = (BarComboBoxCommand)parentForm.barManager.Commands["ElementSet.Server"];
                // The change handler runs only when the selected server name differs from the
                // current selection, so picking the same server again does nothing. Any exception
                // in this block, including a failed cast, is shown as a message.
                if (comboBoxCommand.ControlValue != ApplicationContext.CollabServerSelection.Name)
                {
                    ServerComboBoxChanged();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Handles the element set combo box changed.
        /// </summary>
        public void Handle_ElementSet_ElementSet_Action()
        {

            // Element-set changes go straight to ElementSetComboBoxChanged, with no comparison
            // against the current selection and no catch here.
            ElementSetComboBoxChanged();

        }

        /// <summary>
        /// Handles the command click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ActiproSoftware.UIStudio.Bar.BarCommandLinkEventArgs"/> instance containing the event data.</param>
        /// <exception cref="System.NotImplementedException">Thrown if command handler is not defined.</exception>
        private void barManager_CommandClick(object sender, BarCommandLinkEventArgs e)
        {
            // Clicks already marked Handled are skipped. Each full name maps to at most one
            // handler, and names that only break do nothing here. An unknown name throws
            // NotImplementedException. Only FtpClientException is caught, so that exception and
            // any other leave this event handler.
            if (!e.Handled)
            {
                try
                {
                    switch (e.Command.FullName)
                    {
                        case "File.New":
                            Handle_FileNewDocument_Action();
                            break;
                        case "File.NewProject":
                            this.Handle_FileNewProject_Action();
                            break;
                        case "File.Open":
                            this.Handle_FileOpenDocument_Action();
                            break;
                        case "File.OpenRecentDocument":
                            this.Handle_FileOpenRecentDocument_Action(e);
                            break;
                        case "File.OpenProject":
                            this.Handle_FileOpenProject_Action();
                            break;
                        case "File.OpenRecentProject":
                            this.Handle_FileOpenRecentProject_Action(e);
                            break;
                        case "File.RecentDocuments":
                            // Not handled - command click event is not handled for built-in commands.
                            break;
                        case "File.RecentProjects":
                            // Not handled - command click event is not handled for built-in commands.
                            break;
                        case "File.CloseDocument":
                            this.Handle_FileCloseDocument_Action();
                            break;
                        case "File.CloseProject":
                            this.Handle_FileCloseProject_Action();
                            break;
                        case "File.Save":
                            this.Handle_FileSave_Action();
                            break;
                        case "File.SaveProject":
                            this.Handle_FileSaveProject_Action();
                            break;
                        case "File.SaveProjectAs":
                            this.Handle_FileSaveProjectAs_Action();
                            break;
                        case "File.SaveAs":
                            Handle_FileSaveAs_Action();
                            break;
                        case "File.SaveAll":
                            this.Handle_FileSaveAll_Action();
                            break;
                        case "File.Print":
                            this.Handle_FilePrint_Action();
                            break;
                        case "File.PrintPreview":
                            this.Handle_FilePrintPreview_Action();
                            break;
                        case "File.PageSetup":
                            this.Handle_FilePageSetup_Action();
                            break;
                        case "File.ImportDreamweaverSite":
                            this.Handle_FileImportDreamweaver_Action();
                            break;
                        case "File.SaveWorkspace":
                            this.Handle_FileSaveWorkspaceLayout_Action();
                            break;
                        case "File.LoadWorkspace":
                            this.Handle_FileLoadWorkspaceLayout_Action();
                            break;
                        case "File.Exit":
                            this.Handle_FileExit_Action();
                            break;
                        // These export cases match the "File.ExportTo" prefix that
                        // UpdateDocumentCommands uses to enable them all together.
                        case "File.ExportToHTML":
                            this.Handle_FileExportToHTML_Action();
                            break;
                        case "File.ExportToXML":
                            this.Handle_FileExportToXml_Action();
                            break;
                        case "File.ExportToMicrosoftExcel":
                            this.Handle_FileExportToMicrosoftExcel_Action();
                            break;
                        case "File.ExportToTextFile":
                            this.Handle_FileExportToTextFile_Action();
                            break;
                        case "File.ExportToRtf":
                            this.Handle_FileExportToRtf_Action();
                            break;
                        case "File.ExportToMht":
                            this.Handle_FileExportToMht_Action();
                            break;
                        case "File.ExportToPdf":
                            this.Handle_FileExportToPdf_Action();
                            break;
                        case "File.ConnectToFtpServer":
                            // Connecting to an FTP server can raise FtpClientException, which the
                            // catch at the end of this switch turns into a message.
                            this.Handle_FileConnectToFtpServer_Action();
                            break;
                        case "Edit.Undo":
                            this.Handle_EditUndo_Action();
                            break;
                        case "Edit.Redo":
                            this.Handle_EditRedo_Action();
                            break;
                        case "Edit.Cut":
                            this.Handle_EditCut_Action();
                            break;
                        case "Edit.Copy":
                            this.Handle_EditCopy_Action();
                            break;
                        case "Edit.Paste":
                            this.Handle_EditPaste_Action();
                            break;
                        case "Edit.Delete":
                            this.Handle_EditDelete_Action();
                            break;
                        case "Edit.Indent":
                            this.Handle_EditIndent_Action();
                            break;
                        case "Edit.Outdent":
                            this.Handle_EditOutdent_Action();
                            break;
                        case "Edit.MakeLowercase":
                            this.Handle_EditMakeLowercase_Action();
                            break;
                        case "Edit.MakeUppercase":
                            this.Handle_EditMakeUppercase_Action();
                            break;
                        case "Edit.Comment":
                            // Not handled
                            break;
                        case "Edit.Uncomment":
                            // Not handled
                            break;
                        case "Edit.MarkLineModifications":
                            this.Handle_EditMarkLineModifications_Action();
                            break;
                        case "Edit.SelectAll":
                            this.Handle_EditSelectAll_Action();
                            break;
                        case "Edit.Find":
                            this.Handle_EditFind_Action();
                            break;
                        case "Edit.FindandReplaceMetadata":
                            this.Handle_EditFindandReplaceMetadata_Action();
                            break;
                        case "Edit.Customize":
                            this.Handle_EditCustomize_Action();
                            break;
                        case "View.Code":
                            this.Handle_ViewCode_Action();
                            break;
                        case "View.Split":
                            this.Handle_ViewSplit_Action();
                            break;
                        case "View.Preview":
                            this.Handle_ViewPreview_Action();
                            break;
                        case "View.Full":
                            this.Handle_ViewFull_Action();
                            break;

                        // panels
                        case "View.DocumentExplorer":
                            // The View panel commands only activate the matching tool window. The
                            // FTP explorer can be opened this way even though restoring all panels
                            // closes it again.
                            this.ActivateToolWindow(this.projectexplorerToolWindow);
                            break;
                        case "View.FTPExplorer":
                            this.ActivateToolWindow(this.ftpExplorerToolWindow);
                            break;
                        case "View.SharepointExplorer":
                            this.ActivateToolWindow(this.sharepointExplorerToolWindow);
                            break;
                        case "View.General":
                            this.ActivateToolWindow(this.generalReportingToolWindow);
                            break;
                        case "View.Compliance":
                            this.ActivateToolWindow(this.reportingToolWindow);
                            break;
                        case "View.Elements":
                            this.ActivateToolWindow(this.elementsPanel);
                            break;

                        //Tools
                        case "Tools.Validate":
                            // Tools.Validate shares the validate handler named after the Edit
                            // menu.
                            this.Handle_EditValidate_Action();
                            break;
                        case "Tools.StopOperation":
                            this.Handle_EditStopOperation_Action();
                            break;
                        case "Tools.EditMetadata":
                            this.Handle_EditEditMetadata_Action();
                            break;
                        case "Tools.Options":
                            this.Handle_ToolsOptions_Action();
                            break;
                        case "Tools.ProjectProperties":
                            this.Handle_ToolsProjectProperties_Action();
                            break;
                        case "Window.Tabbed":
                            // Not handled
                            break;
                        case "Window.TraditionalMDI":
                            // Not handled
                            break;
                        case "Window.Drop-DownButton":
                            this.Handle_WindowDropDownButton_Action();
                            break;
                        case "Window.ScrollButtons":
                            this.Handle_WindowMDIButtonScroll_Action();
                            break;
                        case "Window.RestoreAllPanels":
                            this.Handle_WindowRestoreAllPanels_Action();
                            break;
                        case "Window.CloseAllPanels":
                            this.Handle_WindowCloseAllPanels_Action();
                            break;
                        case "Window.Floating":
                            this.Handle_WindowFloating_Action();
                            break;
                        case "Window.Dockable":
                            this.Handle_WindowDockable_Action();
                            break;
                        case "Window.Auto-Hide":
                            this.Handle_WindowAutoHide_Action();
                            break;
                        case "Window.Hide":
                            this.Handle_WindowHide_Action();
                            break;
                        case "Window.Cascade":
                            // Not handled
                            break;
                        case "Window.TileVertically":
                            // Not handled
                            break;
                        case "Window.TileHorizontally":
                            // Not handled
                            break;
                        case "Help.About":
                            this.Handle_HelpShowAboutMenu_Action();
                            break;
                        case "Help.Help":
                            this.Handle_HelpHelp_Action();
                            break;
                        case "Help.CheckforUpdates":
                            this.Handle_HelpCheckForUpdates_Action();
                            break;
                        case "ElementSet.Server":
                            this.Handle_ElementSet_Server_Action();
                            break;
                        case "ElementSet.ElementSet":
                            Handle_ElementSet_ElementSet_Action();
                            break;

                        default:
                            // Any command the bar defines but this switch does not list ends up
                            // here and throws.
                            throw new NotImplementedException("Handler for command " + e.Command.FullName + " is not defined.");
                    }
                }
                catch (FtpClientException ex)
                {
                    // FTP client errors from any handler above are reported through FtpErrorHelper
                    // instead of propagating.
                    FtpErrorHelper.ShowErrorMessage(ex);
                }
            }
        }

        #endregion

    }
}
