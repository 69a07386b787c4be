/*
 * This partial class of the main docked window handles the Window menu for the focused tool
 * window, the export and Save As commands, and the popup lists for recent projects, recent
 * documents and open windows. It keeps the server and element-set combo boxes in step with
 * ApplicationContext and enables or disables commands as the project, focus, element set and undo
 * history change. When the form is shown it subscribes to ApplicationContext events, loads the
 * stored element set, builds a default project and refreshes every command group.
 * UpdateServerComboBoxes runs before UpdateElementSetComboBoxes because the second reads
 * CollabServerSelection.ServerID. On close, the bar and tool-window layouts, the MRU lists and the
 * last selections are written into Settings, and a startup version check may prompt for a
 * download.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ActiproSoftware.ComponentModel;
using ActiproSoftware.UIStudio;
using ActiproSoftware.UIStudio.Bar;
using ActiproSoftware.UIStudio.Dock;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using LogicNP.FolderView;
using Microsoft.ExceptionMessageBox;

using EldaRen.Components;
using EldaRen.Components.CollaborationServer;
using EldaRen.Controls;
using EldaRen.Data;
using EldaRen.Properties;
using EldaRen.Resources;
using EldaRen.UpdateCheck;
using System.Reflection;
using metalib;
using metalib.MetadataServer;
using EldaRen.Components.Commands;
using EldaRen.BGWorker;

namespace EldaRen.App
{
    public partial class DockForm : Form, IMetadataValidationTarget
    {
        #region Event Handlers

        /// <summary>
        /// Makes the focused tool window dockable. An auto-hidden window is restored together with
        /// every window in its tab group, and any other state is set to DockableInsideHost
        /// directly. Command states are refreshed afterward even when no tool window has focus.
        /// </summary>
        private void Handle_WindowDockable_Action()
        {
            if (dockManager.FocusedToolWindow != null)
            {
                switch (dockManager.FocusedToolWindow.State)
                {
                    case ToolWindowState.DockableInsideHost:
                    case ToolWindowState.DockableOutsideHost:
                        // A window that is already dockable, inside or outside the host, is left
                        // as it is.
                        break;
                    default:
                        if (dockManager.FocusedToolWindow.AutoHideContainer != null)
                        {
                            AutoHideTabGroupCollection tabGroups = dockManager.FocusedToolWindow.AutoHideContainer.AutoHideTabStripPanel.TabGroups;
                            // The groups are searched from the last one, and only the first group
                            // found to contain the window is changed.
                            for (int i = tabGroups.Count - 1; i >= 0; i--)
                            {
                                if (tabGroups[i].ContainsToolWindow(dockManager.FocusedToolWindow))
                                {
                                    tabGroups[i].ChangeAllToolWindowsToDockable();
                                    break;
                                }
                            }
                        }
                        else
                            dockManager.FocusedToolWindow.State = ToolWindowState.DockableInsideHost;
                        break;
                }
            }
            UpdateToolWindowCommands();
        }

        /// <summary>
        /// When the window sits in a container, the whole container is auto-hidden, which takes its
        /// sibling windows along. Otherwise only this window's state changes.
        /// </summary>
        private void Handle_WindowAutoHide_Action()
        {
            if (dockManager.FocusedToolWindow != null)
            {
                if (dockManager.FocusedToolWindow.ToolWindowContainer != null)
                    dockManager.FocusedToolWindow.ToolWindowContainer.AutoHide();
                else
                    dockManager.FocusedToolWindow.State = ToolWindowState.AutoHide;
            }
            UpdateToolWindowCommands();
        }

        /// <summary>
        /// Closing the focused window changes focus, so the commands are refreshed afterward.
        /// </summary>
        private void Handle_WindowHide_Action()
        {
            if (dockManager.FocusedToolWindow != null)
                dockManager.FocusedToolWindow.Close();
            UpdateToolWindowCommands();
        }

        /// <summary>
        /// Sets the focused window floating and refreshes the command states. Nothing happens
        /// without a focused window.
        /// </summary>
        private void Handle_WindowFloating_Action()
        {
            if (dockManager.FocusedToolWindow != null)
                dockManager.FocusedToolWindow.State = ToolWindowState.Floating;
            UpdateToolWindowCommands();
        }

        /// <summary>
        /// Mirrors the focused window's own context menu. The enabled and checked flags of
        /// Floating, Dockable and Auto-Hide are copied from the matching menu items, so the toolbar
        /// and the tab menu never disagree.
        /// </summary>
        private void UpdateToolWindowCommands(ToolWindow focusedToolWindow)
        {
            if (focusedToolWindow == null)
            {
                EnableAndCheckBarButtonCommand("Window.Floating", false, false);
                EnableAndCheckBarButtonCommand("Window.Dockable", false, false);
                EnableAndCheckBarButtonCommand("Window.Auto-Hide", false, false);

                // With nothing focused, all three state commands are disabled and unchecked, and
                // Hide is disabled as well.
                barManager.Commands["Window.Hide"].Enabled = false;
            }
            else
            {
                ToolWindowState state = focusedToolWindow.State;
                
                EnableAndCheckBarButtonCommand(
                    "Window.Floating",
                    focusedToolWindow.IsMenuItemEnabled(TabbedMdiWindowContextMenuItemType.MakeFloating),
                    focusedToolWindow.IsMenuItemChecked(TabbedMdiWindowContextMenuItemType.MakeFloating));
                EnableAndCheckBarButtonCommand(
                    "Window.Dockable",
                    focusedToolWindow.IsMenuItemEnabled(TabbedMdiWindowContextMenuItemType.MakeDockable),
                    focusedToolWindow.IsMenuItemChecked(TabbedMdiWindowContextMenuItemType.MakeDockable));
                EnableAndCheckBarButtonCommand(
                    "Window.Auto-Hide",
                    focusedToolWindow.IsMenuItemEnabled(TabbedMdiWindowContextMenuItemType.MakeAutoHide),
                    focusedToolWindow.IsMenuItemChecked(TabbedMdiWindowContextMenuItemType.MakeAutoHide));

                // Hide is enabled only for auto-hidden or docked windows, so a floating window
                // cannot be hidden through this command.
                barManager.Commands["Window.Hide"].Enabled =
                    (state == ToolWindowState.AutoHide) ||
                    (state == ToolWindowState.DockableInsideHost) ||
                    (state == ToolWindowState.DockableOutsideHost);
            }

            // Validation availability depends on which tool window has focus, so the element-set
            // commands are recomputed on every focus refresh.
            UpdateElementSetCommands();
        }

        /// <summary>
        /// This overload reads the dock manager's current focus and passes it to the overload
        /// above. Most callers use this one.
        /// </summary>
        private void UpdateToolWindowCommands()
        {
            ToolWindow focusedToolWindow = dockManager.FocusedToolWindow;
            UpdateToolWindowCommands(focusedToolWindow);
        }

        /// <summary>
        /// The named command must exist and be a BarButtonCommand; any other kind fails the cast.
        /// </summary>
        private void EnableAndCheckBarButtonCommand(String commandName, bool enable, bool check)
        {
            // Checkable is set each time so the checked state is shown.
            BarButtonCommand cmd = (BarButtonCommand)barManager.Commands[commandName];
            cmd.Enabled = enable;
            cmd.Checkable = true;
            cmd.Checked = check;
        }

        /// <summary>
        /// The FTP explorer window is activated first, so the explorer is in view while it
        /// connects.
        /// </summary>
        private void Handle_FileConnectToFtpServer_Action()
        {
            ftpExplorerToolWindow.Activate(true);
            ftpExplorer1.ConnectToServer();
        }

        private void Handle_FileExportToPdf_Action()
        {
            ExportMetadata(ExportFormat.Pdf);
        }

        private void Handle_FileExportToMht_Action()
        {
            ExportMetadata(ExportFormat.Mht);
        }

        private void Handle_FileExportToRtf_Action()
        {
            ExportMetadata(ExportFormat.Rtf);
        }

        private void Handle_FileExportToTextFile_Action()
        {
            ExportMetadata(ExportFormat.TextFile);
        }

        private void Handle_FileExportToMicrosoftExcel_Action()
        {
            ExportMetadata(ExportFormat.Excel);
        }

        private void Handle_FileExportToXml_Action()
        {
            ExportMetadata(ExportFormat.Xml);
        }

        private void Handle_FileExportToHTML_Action()
        {
            ExportMetadata(ExportFormat.Html);
        }

        /// <summary>
        /// Each export handler above passes its format here. This method expects a selected
        /// document window.
        /// </summary>
        private void ExportMetadata(ExportFormat format)
        {
            SelectedDocumentWindow.ExportMetadata(format);
        }

        /// <summary>
        /// Shows a wait cursor during Save As and restores it in finally, even if the save throws.
        /// Only a save that returns true adds the new path to the recent documents list. With no
        /// selected window, nothing happens.
        /// </summary>
        private void Handle_FileSaveAs_Action()
        {
            Cursor previousCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            try
            {
                IDocumentWindow window = SelectedDocumentWindow;

                if (window != null)
                {
                    if (window.SaveDocumentAs())
                    {
                        RecentDocuments.Add(window.DocumentPath);
                    }
                }
            }
            finally
            {
                Cursor = previousCursor;
            }
        }

        #endregion

        #region Toolbars and Menus

        /// <summary>
        /// Resizing the project explorer window redraws its contents.
        /// </summary>
        private void projectexplorerToolWindow_SizeChanged(object sender, EventArgs e)
        {
            RefreshProjectExplorer();
        }


        /// <summary>
        /// The recent-file lists and the window list are rebuilt every time their popup opens, so
        /// they always show the current state. Popups for other commands are ignored.
        /// </summary>
        private void barManager_CommandPopup(object sender, BarCommandLinkEventArgs e)
        {
            switch (e.Command.FullName)
            {
                // Window List
                case "Window.WindowList":
                    Handle_WindowsWindowList_Popup(e);
                    break;

                // Recent Projects
                case "File.RecentProjects":
                    Handle_FileRecentProjects_Popup(e);
                    break;

                // Recent Documents
                case "File.RecentDocuments":
                    Handle_FileRecentDocuments_Popup(e);
                    break;
            }
        }

        /// <summary>
        /// Shortens a path to about maxLength characters by putting "..." in place of leading
        /// directories or the end of the file name. A path that already fits is returned unchanged.
        /// </summary>
        private static string ShortenPathname(string pathname, int maxLength)
        {
            if (pathname.Length <= maxLength)
                return pathname;

            String rootDir = System.IO.Path.GetPathRoot(pathname);
            // A root longer than three characters, such as a UNC share, gets a trailing separator
            // so the split below starts at the first directory. A drive root like "C:\" is exactly
            // three characters and already ends with one.
            if (rootDir.Length > 3)
                rootDir += System.IO.Path.DirectorySeparatorChar;
            string[] dirs = pathname.Substring(rootDir.Length).Split(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            // dirCnt is the index of the last segment, the file name. Both separator kinds split
            // segments, but the result is joined with backslashes.
            int dirCnt = dirs.GetLength(0) - 1;

            // A lone segment longer than five characters is cut. For "C:\abcdefghij" with
            // maxLength 10, 3+6 < 10, so the first 7 characters plus "..." give "C:\abcd...",
            // exactly 10 long.
            if (dirs.GetLength(0) == 1)
            {
                if (dirs[0].Length > 5)
                {
                    if (rootDir.Length + 6 < maxLength)
                    {
                        return pathname.Substring(0, maxLength - 3) + "...";
                    }
                    else
                    {
                        // When the root leaves little room, only the first three characters of the
                        // segment are kept.
                        return rootDir + dirs[0].Substring(0, 3) + "...";
                    }
                }
            }
            else
            {
                int len;

                if (rootDir.Length + 4 + dirs[dirCnt].Length > maxLength)
                {
                    // The file name alone is too long, so every directory becomes "...\" and the
                    // name itself is cut. For "C:\dir\averyverylongfilename.txt" with maxLength
                    // 20, the root becomes "C:\...\" (7 characters), 7+6 < 20, so len = 20-7-3 =
                    // 10 and the result is "C:\...\averyveryl...".
                    rootDir += "...\\";
                    len = dirs[dirCnt].Length;
                    // A file name shorter than six characters is kept whole, even if the result is
                    // still longer than maxLength.
                    if (len < 6)
                        return rootDir + dirs[dirCnt];

                    if (rootDir.Length + 6 < maxLength)
                        len = maxLength - rootDir.Length - 3;
                    else
                        len = 3;
                    return rootDir + dirs[dirCnt].Substring(0, len) + "...";
                }
                else if (dirs.GetLength(0) == 2)
                {
                    // With one directory and a file name that fits, the directory is elided:
                    // "C:\longdirectoryname\file.txt" with maxLength 20 gives "C:\...\file.txt".
                    return rootDir + "...\\" + dirs[1];
                }
                else
                {
                    // Elision starts at the longest directory (the first one on ties) and widens
                    // one step left, then one step right, until the estimate fits or both ends are
                    // reached. The result keeps dirs[0..firstPart) before "...\" and
                    // dirs[secondPart..dirCnt) after it.
                    len = 0;
                    int firstPart = 0;
                    for (int i = 0; i < dirCnt; i++)
                    {
                        if (dirs[i].Length > len)
                        {
                            firstPart = i;
                            len = dirs[i].Length;
                        }
                    }

                    // The estimate counts the chosen directory as replaced by three dots. Each
                    // later step subtracts the length of the directory it adds to the elided part,
                    // minus one.
                    int totalLength = pathname.Length - len + 3;
                    int secondPart = firstPart + 1;

                    // Example: "C:\aa\bbbbbbbbbb\cc\file.txt" (28 characters) with maxLength 20.
                    // The longest directory is index 1 (length 10), so the estimate is 28-10+3 =
                    // 21. Widening left to index 0 subtracts 2-1, giving 20, and the loop stops.
                    // The result is "C:\...\cc\file.txt".
                    while (totalLength > maxLength)
                    {
                        if (firstPart > 0)
                            totalLength -= dirs[--firstPart].Length - 1;

                        if (totalLength <= maxLength)
                            break;

                        if (secondPart < dirCnt)
                            totalLength -= dirs[secondPart++].Length - 1;

                        // Once both ends are reached, the loop stops whatever the estimate. Every
                        // directory is then elided and the result may still exceed maxLength.
                        if (firstPart == 0 && secondPart == dirCnt)
                        {
                            break;
                        }
                    }

                    for (int i = 0; i < firstPart; i++)
                    {
                        rootDir += dirs[i] + "\\";
                    }
                    rootDir += "...\\";
                    for (int i = secondPart; i < dirCnt; i++)
                    {
                        rootDir += dirs[i] + "\\";
                    }
                    return rootDir + dirs[dirCnt];
                }
            }

            // Reached only for a single segment of at most five characters, which is returned as
            // the original path.
            return pathname;
        }

        /// <summary>
        /// Rebuilds the recent projects popup. Entries are numbered from 1 and labelled with the
        /// file name, and the full path goes into the tooltip.
        /// </summary>
        private void Handle_FileRecentProjects_Popup(BarCommandLinkEventArgs e)
        {
            BarPopupButtonLink popupLink = (BarPopupButtonLink)e.CommandLink;
            popupLink.CommandLinks.Clear();

            int i = 1;
            foreach (MostRecentlyUsedListEntry file in RecentProjects.Files)
            {
                BarButtonLink link = new BarButtonLink("File", "OpenRecentProject", i.ToString() + " " + file.Name, -1, true, false, false, false) ;
                // The MRU entry rides on the command's Tag, so the OpenRecentProject handler can
                // tell which file was chosen.
                link.Command.Tag = file;
                link.Command.ToolTipEnabled = true;
                link.Command.ToolTipText = file.Path;
                popupLink.CommandLinks.Add(link);
                i++;
            }
        }

        /// <summary>
        /// Works like the recent projects popup, but each label is the full path shortened to 96
        /// characters with ShortenPathname. The tooltip keeps the unshortened path.
        /// </summary>
        private void Handle_FileRecentDocuments_Popup(BarCommandLinkEventArgs e)
        {
            BarPopupButtonLink popupLink = (BarPopupButtonLink)e.CommandLink;
            popupLink.CommandLinks.Clear();

            int i = 1;
            foreach (MostRecentlyUsedListEntry file in RecentDocuments.Files)
            {
                BarButtonLink link = new BarButtonLink("File", "OpenRecentDocument", i.ToString() + " " + ShortenPathname(file.Path, 96), -1, true, false, false, false);
                link.Command.Tag = file;
                link.Command.ToolTipEnabled = true;
                link.Command.ToolTipText = file.Path;
                popupLink.CommandLinks.Add(link);
                i++;
            }
        }

        /// <summary>
        /// Rebuilds the Window List with one link per active document, in dock manager order.
        /// </summary>
        private void Handle_WindowsWindowList_Popup(BarCommandLinkEventArgs e)
        {
            BarExpanderButtonCommand expanderCommand = (BarExpanderButtonCommand)e.Command;
            expanderCommand.CommandLinks.Clear();

            // Create links for the tab bar groups
            foreach (TabbedMdiWindow mdiWindow in dockManager.ActiveDocuments)
            {
                string mdiWindowText = mdiWindow.Text;
                DocumentWindow documentWindow = mdiWindow as DocumentWindow;
                if (documentWindow != null)
                    mdiWindowText = documentWindow.Text + (documentWindow.Modified ? "*" : string.Empty);

                // Create the link
                BarButtonLink link = new BarButtonLink(
                    "WindowActivate", string.Empty, mdiWindowText, mdiWindow.ImageIndex, true, true, dockManager.SelectedDocument == mdiWindow, false);
                link.Command.Tag = mdiWindow;

                // Add a click event on the command
                link.Command.Click += new BarCommandLinkEventHandler(Command_Click);

                // Add the link to the expander command
                expanderCommand.CommandLinks.Add(link);
            }
        }

        /// <summary>
        /// Marks the click handled and activates the MDI window stored in the command's Tag by the
        /// Window List popup.
        /// </summary>
        private void Command_Click(object sender, BarCommandLinkEventArgs e)
        {
            e.Handled = true;

            TabbedMdiWindow mdiWindow = e.Command.Tag as TabbedMdiWindow;
            mdiWindow.Activate(true);

        }

        #endregion

        #region Window State and Layout

        /// <summary>
        /// Restores the tool-window layout from settings. It is skipped in the designer, and an
        /// empty setting leaves the form's built-in layout.
        /// </summary>
        private void LoadToolWindowsLayout()
        {
            if (this.DesignMode)
                return;

            // As with the toolbars, the stored layout goes through a temporary file; a layout that
            // cannot be applied leaves the current one.
            String layout = Properties.Settings.Default.ToolWindowsLayout;
            try
            {
                if (!String.IsNullOrEmpty(layout))
                {
                    String path = Path.GetTempFileName();
                    try
                    {
                        System.IO.File.WriteAllText(path, layout);
                        dockManager.LoadToolWindowLayoutFromFile(path);
                    }
                    finally
                    {
                        // The temporary file is deleted in finally, so it is removed whether or
                        // not loading succeeded. An error during delete is also caught by the
                        // outer catch.
                        System.IO.File.Delete(path);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the dock manager's layout XML as a string in settings. The settings are not saved
        /// to disk here.
        /// </summary>
        private void SaveToolWindowsLayout()
        {
            if (this.DesignMode)
                return;
            Properties.Settings.Default.ToolWindowsLayout = dockManager.ToolWindowLayoutData.OuterXml;
        }

        /// <summary>
        /// Restores toolbar positions from the ToolbarsLayoutExpress setting. It is skipped in the
        /// designer, and an empty value keeps the default bars.
        /// </summary>
        private void LoadToolbarsLayout()
        {
            if (this.DesignMode)
                return;

            String layout = Settings.Default.ToolbarsLayoutExpress;

            try
            {
                if (!String.IsNullOrEmpty(layout))
                {
                    // The layout goes through LoadBarLayoutFromFile, so the stored XML is first
                    // written to a temporary file.
                    String path = Path.GetTempFileName();
                    try
                    {
                        System.IO.File.WriteAllText(path, layout);
                        barManager.LoadBarLayoutFromFile(path);
                    }
                    finally
                    {
                        // The Exists check means a failed temporary-file creation does not add a
                        // second error in finally.
                        if (System.IO.File.Exists(path))
                        {
                            System.IO.File.Delete(path);
                        }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the bar layout to a temporary file and copies its text into the
        /// ToolbarsLayoutExpress setting. If any step fails, the previous setting value stays.
        /// </summary>
        private void SaveToolbarsLayout()
        {
            if (this.DesignMode)
                return;
            try
            {

                // Errors are swallowed so closing goes on.
                String path = Path.GetTempFileName();
                try
                {
                    barManager.SaveBarLayoutToFile(path, false);
                    Settings.Default.ToolbarsLayoutExpress = System.IO.File.ReadAllText(path);
                }
                finally
                {

                    if (System.IO.File.Exists(path))
                    {
                        System.IO.File.Delete(path);
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the close-time state into Settings: layouts, window state, MRU lists, then the
        /// last server and element-set names. Everything runs in one try, so an exception in one
        /// step skips all the steps after it.
        /// </summary>
        private void DockForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                SaveToolWindowsLayout();
                SaveToolbarsLayout();
                SaveWindowState();
                // Both MRU lists are stored through their ToString form.
                Properties.Settings.Default.MRUProjects = RecentProjects.ToString();
                Properties.Settings.Default.MRUDocuments = RecentDocuments.ToString();
                // A selection with an empty name does not overwrite the stored name, so the
                // previous value survives.
                if (ApplicationContext.CollabServerSelection != null)
                {
                    if (!String.IsNullOrEmpty(ApplicationContext.CollabServerSelection.Name))
                        Properties.Settings.Default.CollaborationServerLast = ApplicationContext.CollabServerSelection.Name;

                }

                if (ApplicationContext.ElementSetSelection != null)
                {
                    if (!String.IsNullOrEmpty(ApplicationContext.ElementSetSelection.Name))
                        Properties.Settings.Default.ElementSetLast = ApplicationContext.ElementSetSelection.Name;
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Refreshes document and save commands for the newly selected document, and points an open
        /// Find/Replace form at it.
        /// </summary>
        private void dockManager_SelectedDocumentChanged(object sender, TabbedMdiWindowEventArgs e)
        {
            UpdateDocumentCommands();
            UpdateSaveCommands();

            if (_findReplaceMetadataForm != null)
            {
                // With no document selected, the form keeps its previous grid view but still
                // refreshes its view.
                if (SelectedDocumentWindow != null)
                    _findReplaceMetadataForm.CurrentGridView = SelectedDocumentWindow.CurrentGridView;
                _findReplaceMetadataForm.UpdateView();
            }

        }

        /// <summary>
        /// Refills the server combo from the configured servers, then selects the current server
        /// or, when there is none, the first entry.
        /// </summary>
        public void UpdateServerComboBoxes()
        {
            BarComboBoxCommand serverControl = (BarComboBoxCommand)barManager.Commands["ElementSet.Server"];
            serverControl.Items.Clear();
            foreach (CollaborationServerInfo srv in ApplicationContext.CollaborationServers.Servers)
            {
                serverControl.Items.Add(srv.Name);
            }
            if (ApplicationContext.CollabServerSelection != null)
            {
                    // IndexOf returns -1 when the selected server's name is not in the list, which
                    // leaves no item selected.
                    serverControl.SelectedIndex = serverControl.Items.IndexOf(ApplicationContext.CollabServerSelection.Name);
                }
            else
            {
                // With no current selection, index 0 is chosen, and the first server whose name
                // equals the combo's ControlValue becomes CollabServerSelection. An empty list
                // leaves the selection null.
                if (serverControl.Items.Count >= 1)
                {
                    serverControl.SelectedIndex = 0;
                    foreach (CollaborationServerInfo srv in ApplicationContext.CollaborationServers.Servers)
                    {
                        if (srv.Name == serverControl.ControlValue)
                        {
                            ApplicationContext.CollabServerSelection = srv;
                            break;
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Refills the element-set combo. It calls the BGW worker, then reads
        /// ApplicationContext.ElementSetNameSelection; when that is null, the combo stays empty and
        /// nothing else changes. Names are trimmed before they are added.
        /// </summary>
        public void UpdateElementSetComboBoxes()
        {
            BarComboBoxCommand elementSetControl = (BarComboBoxCommand)barManager.Commands["ElementSet.ElementSet"];
            elementSetControl.Items.Clear();

            BGW elementSetWorker = new BGW();
            elementSetWorker.GetElementSetsNames();

            if (ApplicationContext.ElementSetNameSelection != null)
            {
                foreach (ServerMetadataElementSetName mes in ApplicationContext.ElementSetNameSelection)
                {
                    elementSetControl.Items.Add(mes.Name.Trim());
                }
                
                if (ApplicationContext.ElementSetSelection != null)
                {
                    // The stored selection is reused only when its name is listed and the current
                    // project already has an element set. Otherwise the first entry is selected.
                    int idx = elementSetControl.Items.IndexOf(ApplicationContext.ElementSetSelection.Name);

                    if (idx != -1 && ApplicationContext.CurrentProject != null && ApplicationContext.CurrentProject.ElementSet != null)
                    {
                        elementSetControl.SelectedIndex = idx;
                        ApplicationContext.MetadataElementSet = ApplicationContext.CurrentProject.ElementSet;


                    }
                    else
                    {
                        elementSetControl.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With no stored selection, the first set is selected and fetched by ID.
                    if (elementSetControl.Items.Count >= 1)
                    {
                        elementSetControl.SelectedIndex = 0;
                        // Only this branch fetches a full element set from the server, by the ID
                        // of the first listed name.
                        elementSetWorker.GetElementSetByID(ApplicationContext.ElementSetNameSelection[0].ID);
                    }
                }

                // This conversion replaces any value assigned in the stored-selection branch; it is
                // null while no set is selected (a server that lists none). The project is updated
                // only when the result is not null.
                ApplicationContext.MetadataElementSet = ApplicationContext.ElementSetSelection == null ? null :
                MetadataElementSet.FromServerElementSet(ApplicationContext.ElementSetSelection, ApplicationContext.CollabServerSelection.ServerID);
                if (ApplicationContext.MetadataElementSet != null )
                {
                    if (ApplicationContext.CurrentProject != null)
                        ApplicationContext.CurrentProject.ElementSet = ApplicationContext.MetadataElementSet;
                }

            }
        }

        /// <summary>
        /// Applies a new element-set choice. The combo text is matched against the trimmed names to
        /// find the set's ID, the set is fetched by that ID, and the result is turned into the
        /// application's MetadataElementSet.
        /// </summary>
        private void ElementSetComboBoxChanged()
        {
            BarComboBoxCommand elementSetComboBox = (BarComboBoxCommand)barManager.Commands["ElementSet.ElementSet"];
            long elemSetId = 0;
            // When no name matches, elemSetId stays 0 and that ID is still requested.
            foreach (ServerMetadataElementSetName mesn in ApplicationContext.ElementSetNameSelection)
            {
                if (mesn.Name.Trim() == elementSetComboBox.ControlValue)
                {
                    elemSetId = mesn.ID;
                    break;
                }
            }

            BGW elementSetWorker = new BGW();
            elementSetWorker.GetElementSetByID(elemSetId);
            //Load the Element Set from Server

            ApplicationContext.MetadataElementSet =
                MetadataElementSet.FromServerElementSet(ApplicationContext.ElementSetSelection, ApplicationContext.CollabServerSelection.ServerID);

            // The project takes the new element set, its ID (for the update check) and the selected
            // server's URL. The set is saved through SaveMES whether or not a project is open.
            if (ApplicationContext.CurrentProject != null)
            {
                ApplicationContext.CurrentProject.ElementSet = ApplicationContext.MetadataElementSet;
                ApplicationContext.CurrentProject.ServerMetadataElementSetID = elemSetId;
                ApplicationContext.CurrentProject.CollaborationServerUrl = ApplicationContext.CollabServerSelection.Url;
            }
            MetadataElementSet.SaveMES(ApplicationContext.MetadataElementSet);

        }

        /// <summary>
        /// Only the first server whose name matches is selected. With no match, the
        /// selection and the element set list stay as they are.
        /// </summary>
        private void ServerComboBoxChanged()
        {
            BarComboBoxCommand serverComboBox = (BarComboBoxCommand)barManager.Commands["ElementSet.Server"];

            foreach (CollaborationServerInfo srv in ApplicationContext.CollaborationServers.Servers)
            {
                if (srv.Name == serverComboBox.ControlValue)
                {
                    ApplicationContext.CollabServerSelection = srv;
                    // The element-set list is rebuilt right after the server changes, because
                    // UpdateElementSetComboBoxes converts the set using the selected server's
                    // ServerID.
                    UpdateElementSetComboBoxes();
                    break;
                }
            }
        }

        /// <summary>
        /// A project change affects project and element-set commands and the title.
        /// </summary>
        private void ApplicationContext_CurrentProjectChanged(object sender, EventArgs e)
        {
            UpdateProjectCommands();
            UpdateWindowTitle();
            
        }

        /// <summary>
        /// Reloads the server combo when the server list or selection changes.
        /// </summary>
        private void ApplicationContext_CollaborationServerChanged(object sender, EventArgs e)
        {
            UpdateServerComboBoxes();

        }

        private void UpdateWindowTitle()
        {
            // The title is rebuilt from the base text on each call, so repeated calls never stack
            // the suffixes.
            Text = "EldaRen";

            // The title reads "EldaRen - <project> - <element set>"; the element set shows only
            // with a named project.
            if (ApplicationContext.CurrentProject != null && !String.IsNullOrEmpty(ApplicationContext.CurrentProject.Name))
            {
                Text += " - " + ApplicationContext.CurrentProject.Name;
                if (ApplicationContext.CurrentProject.ElementSet != null)
                {
                    Text += " - " + ApplicationContext.CurrentProject.ElementSet.Name;
                }

            }
        }

        /// <summary>
        /// A new element set changes what can be validated and what the title shows.
        /// </summary>
        private void ApplicationContext_ElementSetChanged(object sender, EventArgs e)
        {
            UpdateElementSetCommands();
            UpdateWindowTitle();
        }

        /// <summary>
        /// Save, Save As and Close Project, plus both toolbar combo boxes, are enabled exactly when
        /// a project exists, so no server or element set can be picked without one.
        /// </summary>
        private void UpdateProjectCommands()
        {
            bool enable = ApplicationContext.CurrentProject != null;

            barManager.Commands["File.SaveProject"].Enabled = enable;
            barManager.Commands["File.SaveProjectAs"].Enabled = enable;
            barManager.Commands["File.CloseProject"].Enabled = enable;
            barManager.Commands["ElementSet.ElementSet"].Enabled = enable;
            barManager.Commands["ElementSet.Server"].Enabled = enable;
            UpdateElementSetCommands();
        }

        public void UpdateElementSetCommands()
        {
            // Calls made before the form is initialized return early and leave every command
            // unchanged.
            if (!Initialized) return;
            bool enable = ApplicationContext.CurrentProject != null;

            // A trace line with a timestamp is written on every call, which helps follow how often
            // focus changes trigger this method.
            Trace.WriteLine("UpdateElementSetCommands, " + DateTime.Now);
            // Validation first needs a project with an element set and no batch open in progress.
            // Focus then decides the rest, and the first matching case wins.
            CanValidateMetaData = enable && ApplicationContext.CurrentProject.ElementSet != null && !BatchOpenInProgress;

            if (CanValidateMetaData)
            {
                // When the active FTP explorer has focus, that explorer decides whether validation
                // is possible. An active project explorer always allows it, and otherwise any
                // selected document does.
                if (dockManager.FocusedToolWindow == ftpExplorerToolWindow && ftpExplorerToolWindow.Active)
                {
                    CanValidateMetaData = ftpExplorer1.CanValidateMetadata;
                }
                else if (dockManager.FocusedToolWindow == projectexplorerToolWindow && projectexplorerToolWindow.Active)
                {
                    CanValidateMetaData = true;
                }
                else if (SelectedDocumentWindow != null)
                {
                    CanValidateMetaData = true;
                }
                else
                {
                    CanValidateMetaData = false;
                }
            }

            barManager.Commands["Tools.Validate"].Enabled = CanValidateMetaData;
            // Stop Operation is enabled only while a batch open is running.
            barManager.Commands["Tools.StopOperation"].Enabled = BatchOpenInProgress;

            if (ctlExplorer != null)
            {
                // The explorer control's commands need only a project with an element set. A
                // running batch open does not disable them.
                bool cmdEnabled = enable && ApplicationContext.CurrentProject.ElementSet != null;
                ctlExplorer.barManager1.Commands["Main.OpenandValidate"].Enabled = cmdEnabled;
                ctlExplorer.barManager1.Commands["Main.Open"].Enabled = cmdEnabled;
                ctlExplorer.barManager1.Commands["Main.Refresh"].Enabled = cmdEnabled;
                ctlExplorer.barManager1.Commands["Main.ChangeProjectFolder"].Enabled = cmdEnabled;
            }
        }

        /// <summary>
        /// Undo and Redo availability follow the history every time it changes.
        /// </summary>
        private void UndoRedoHistory_HistoryChanged(object sender, EventArgs e)
        {
            UpdateUndoRedoCommands();
        }

        private void UpdateUndoRedoCommands()
        {
            barManager.Commands["Edit.Undo"].Enabled = UndoRedoHistory.CanUndo;
            barManager.Commands["Edit.Redo"].Enabled = UndoRedoHistory.CanRedo;
        }

        /// <summary>
        /// Startup sequence that runs once the form is visible. Handlers are attached, the stored
        /// element set and a default project are prepared, and the command groups and combo boxes
        /// are refreshed. An optional startup project opens last.
        /// </summary>
        private void DockForm_Shown(object sender, EventArgs e)
        {
            // Subscribing here means changes made before the form is shown do not reach these
            // handlers.
            ApplicationContext.CurrentProjectChanged += ApplicationContext_CurrentProjectChanged;
            ApplicationContext.ElementSetChanged += ApplicationContext_ElementSetChanged;
            ApplicationContext.CollaborationServerChanged += EntryPoint.CollaborationServerChanged;

            // From here on, the application works on the copy returned by Clone rather than on the
            // loaded settings object.
            ApplicationContext.CollaborationServers = (CollaborationServersSettings)(ApplicationContext.CollaborationServers.Clone());

            MetadataElementSet elementSet = new MetadataElementSet();
            Project defaultProject = new Project();

            // Any failure while loading the stored element set leaves defaultProject as the
            // empty Project created above, and startup goes on.
            try
            {
                ApplicationContext.ElementSetSelection = MetadataElementSet.LoadServerMES();

                 // With no stored selection, the combo boxes are filled first and the project uses
                 // the first configured server's URL. With one, the project reuses the stored
                 // element set and selects the server last used (named in settings).
                 if (ApplicationContext.ElementSetSelection == null )
                 {
                    UpdateServerComboBoxes();
                    UpdateElementSetComboBoxes();
                    // This path reads Servers[0], so it needs at least one configured server.
                    // Otherwise the exception is caught and the empty default project stays.
                    defaultProject = new Project("Untitled Project", Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory), ApplicationContext.MetadataElementSet, ApplicationContext.CollaborationServers.Servers[0].Url, ApplicationContext.ElementSetSelection == null ? 0 : ApplicationContext.ElementSetSelection.ID);

                 }
                else
                 {
                    elementSet = MetadataElementSet.LoadMES();
                    // When no server carries the stored name, Find yields null, reading its Url
                    // throws, and the catch leaves the empty default project.
                    ApplicationContext.CollabServerSelection = ApplicationContext.CollaborationServers.Servers.Find(server => server.Name == Settings.Default.CollaborationServerLast);
                    UpdateServerComboBoxes();
                    defaultProject = new Project("Untitled Project", Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory), elementSet, ApplicationContext.CollabServerSelection.Url, ApplicationContext.ElementSetSelection.ID);

                 }
            }
            catch
            { }

            // The default project becomes current, unmodified, before the wizard may replace it.
            ApplicationContext.CurrentProject = defaultProject;
            ApplicationContext.IsProjectModified = false;

            // The new-project wizard runs only when the setting asks for it and no project path
            // was given at startup.
            if (Settings.Default.ShowNewProjectWizardOnStartup && String.IsNullOrEmpty(ApplicationContext.StartupProjectPath))
            {
                Handle_FileNewProject_Action();
            }

            // false keeps the check silent: the "no new version" message is not shown at startup.
            StartVersionCheck(false);

            UpdateDocumentCommands();
            UpdateProjectCommands();
            UpdateToolWindowCommands();
            UpdateSaveCommands();
            // The element-set combo is filled again now that the default project (or the wizard's
            // project) is current.
            UpdateElementSetComboBoxes();

            // The project given on the command line opens last, so that it keeps its own element
            // set rather than the one the toolbar fetches for the default project.
            if (!String.IsNullOrEmpty(ApplicationContext.StartupProjectPath))
            {
                OpenProject(ApplicationContext.StartupProjectPath);
            }
        }

        /// <summary>
        /// Starts an asynchronous update check for the running assembly's version.
        /// showNegativeResult travels as the call's user state and comes back in e.UserState, where
        /// it decides whether "no new version" is reported.
        /// </summary>
        private void StartVersionCheck(bool showNegativeResult)
        {
            UpdateCheck.UpdateCheck updateCheckClient = new UpdateCheck.UpdateCheck();
            updateCheckClient.IsNewVersionAvailableExpressCompleted += updateCheckClient_IsNewVersionAvailableExpressCompleted;
            updateCheckClient.GetNewVersionDownloadUrlExpressCompleted += this.updateCheckClient_GetNewVersionDownloadUrlExpressCompleted;

            updateCheckClient.IsNewVersionAvailableExpressAsync(Assembly.GetExecutingAssembly().GetName().Version.ToString(), showNegativeResult);
        }

        /// <summary>
        /// A failed request is ignored without a message.
        /// </summary>
        void updateCheckClient_IsNewVersionAvailableExpressCompleted(object sender, IsNewVersionAvailableExpressCompletedEventArgs e)
        {
            if(e.Error == null)
            {
                // A newer version triggers a second request for the download URL on the same
                // client. Its result arrives in
                // updateCheckClient_GetNewVersionDownloadUrlExpressCompleted.
                if(e.Result)
                {
                    ((UpdateCheck.UpdateCheck)sender).GetNewVersionDownloadUrlExpressAsync();
                }
                else if ((bool)e.UserState)
                {
                    MessageBox.Show(
                        string.Format(Resource.NoNewVersionAvailable, Assembly.GetExecutingAssembly().GetName().Version),
                        Resource.NewVersionDialogTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Same flow as the express handler, but it follows up with GetNewVersionDownloadUrlAsync.
        /// </summary>
        void updateCheckClient_IsNewVersionAvailableCompleted(object sender, IsNewVersionAvailableCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (e.Result)
                {
                    ((UpdateCheck.UpdateCheck)sender).GetNewVersionDownloadUrlAsync();
                }
                else if ((bool)e.UserState)
                {
                    MessageBox.Show(
                        string.Format(Resource.NoNewVersionAvailable, Assembly.GetExecutingAssembly().GetName().Version),
                        Resource.NewVersionDialogTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// On success, the prompt is shown through Invoke on the form's thread. Agreeing records
        /// the download time in settings and opens the returned URL.
        /// </summary>
        private void updateCheckClient_GetNewVersionDownloadUrlExpressCompleted(object sender, GetNewVersionDownloadUrlExpressCompletedEventArgs e)
        {
            if(e.Error == null)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    if (MessageBox.Show(
                        Resource.NewVersionAvailable,
                        Resource.NewVersionDialogTitle,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        Properties.Settings.Default.NewVersionDownloadTime = DateTime.Now;
                        OpenDownloadUrl(e.Result);
                    }
                });
            }
        }

        /// <summary>
        /// Same prompt as the express variant, for the non-express download URL result.
        /// </summary>
        private void updateCheckClient_GetNewVersionDownloadUrlCompleted(object sender, GetNewVersionDownloadUrlCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    if (MessageBox.Show(
                            Resource.NewVersionAvailable,
                            Resource.NewVersionDialogTitle,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        Properties.Settings.Default.NewVersionDownloadTime = DateTime.Now;
                        OpenDownloadUrl(e.Result);
                    }
                });
            }
        }

        /// <summary>
        /// Only an absolute http or https URL is passed to Process.Start. Any other value is
        /// ignored silently.
        /// </summary>
        private static void OpenDownloadUrl(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }
    }
}
