/*
 * Shows the results of a metadata validation in a grid, with a toolbar and a right-click menu for
 * Fix, Fix All and Locate. Setting ValidationResults binds its ValidationErrors list to the grid,
 * and most visible columns are unbound: CustomUnboundColumnData builds their cells from the bound
 * row fields. Toolbar, menu and double-click actions are handed to the dock form as an
 * IMetadataValidationTarget, and fixed rows are then deleted from the grid. Each change of data,
 * selection, focus or filter recomputes which commands are enabled. The severity icons are kept in
 * one shared dictionary, and each image's Tag carries its severity name so the icon column can be
 * sorted, filtered and drawn in the filter list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

using metalib;
using System.Drawing;
using EldaRen.Components;

using DevExpress.XtraEditors.Repository;
using ActiproSoftware.UIStudio.Bar;
using EldaRen.Components.Utils;

namespace EldaRen.Controls
{
    public partial class ValidationResultsList : UserControl, ILayoutSupportTool
    {    
        /// <summary>
        /// Null means no results are loaded; the grid's DataSource is null in that case.
        /// </summary>
        private MetadataValidationResult _validationResults = null;
        /// <summary>
        /// value set when severityImages property getter is called, so we can store 
        /// metadata with each image to be able to restore the Severity string to be
        /// shown when column is rendered for sorting/filtering purpose
        /// </summary>
        private Dictionary<string, Image> _severityImages;

        /// <summary>
        /// InitializeComponent has to run first, because UpdateChildVisibility and the image
        /// lookups below use controls the designer creates.
        /// </summary>
        public ValidationResultsList()
        {
            InitializeComponent();

            // The handler is attached to the static ApplicationContext event, so the label and
            // grid swap whenever the element set changes.
            ApplicationContext.ElementSetChanged += this.ApplicationContext_ElementSetChanged;
            
            UpdateChildVisibility();

            // The keys are the enum names, which match the key names given to the severity image
            // list ("Warning", "Error", "Success"). This lets both the unbound data handler and
            // the filter list drawing find an icon from a severity's ToString().
            _severityImages = new Dictionary<string, Image>();
            _severityImages.Add(ValidationErrorSeverity.Success.ToString(), this.imageListSeverityIcons.Images[ValidationErrorSeverity.Success.ToString()]);
            _severityImages.Add(ValidationErrorSeverity.Error.ToString(), this.imageListSeverityIcons.Images[ValidationErrorSeverity.Error.ToString()]);
            _severityImages.Add(ValidationErrorSeverity.Warning.ToString(), this.imageListSeverityIcons.Images[ValidationErrorSeverity.Warning.ToString()]);
        }

        private void ApplicationContext_ElementSetChanged(object sender, EventArgs e)
        {
            UpdateChildVisibility();
        }

        private void UpdateChildVisibility()
        {
            // The grid is shown only when there is a current project and that project has an
            // element set. Otherwise only the centered placeholder label is shown.
            bool moduleIsLoaded = ApplicationContext.CurrentProject != null && ApplicationContext.CurrentProject.ElementSet != null;

            labelNoElementSet.Visible = !moduleIsLoaded;
            panelGridHost.Visible = moduleIsLoaded;
        }

        public MetadataValidationResult ValidationResults
        {
            get
            {
                return _validationResults;
            }
            set
            {
                // A null value unbinds the grid. Any other value binds its ValidationErrors list,
                // which the sort handler and the Fix commands later index.
                _validationResults = value;
                gridControlResults.DataSource = (_validationResults == null ? null : _validationResults.ValidationErrors);
                RenewGridViewFilterMode();
                UpdateToolbarCommands();
            }
        }

        private void RenewGridViewFilterMode()
        {
            // use some trick to reset severity column filter to kill last filter
            this.gridColumnSeverity.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;
            // The mode has to end on DisplayText, so that severity filtering keeps matching the
            // text that CustomColumnDisplayText takes from the icon's Tag.
            this.gridColumnSeverity.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
        }

        /// <summary>
        /// Runs for each cell of an unbound column and branches on the column's FieldName. The
        /// Language column has no UnboundType, so it is bound directly and is not handled here.
        /// When a value cannot be worked out, e.Value is left unset and the cell stays empty.
        /// </summary>
        private void gridViewResults_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                GridView view = sender as GridView;

                if (e.Column.FieldName == "ElementName")
                {
                    // GetRow returns the bound MetadataElementValidationResult for the handle; a
                    // null result leaves the cell empty.
                    MetadataElementValidationResult validationResult = (MetadataElementValidationResult)gridViewResults.GetRow(e.RowHandle);

                    if (validationResult != null)
                    {
                        string elementName = validationResult.Element.Name;
                        string elementType = validationResult.Element.ElementType;
                        // return translate label
                        e.Value = LabelsMapper.TranslateElementNameToLabel(elementName, elementType);
                    }
                }
                else if (e.Column.FieldName == "ElementType")
                {
                    MetadataElementValidationResult validationResult = (MetadataElementValidationResult)gridViewResults.GetRow(e.RowHandle);

                    if (validationResult != null)
                    {
                        string elementType = validationResult.Element.ElementType;
                        e.Value = elementType;

                    }
                }
                else if (e.Column.FieldName == "SeverityIcon")
                {
                    // For example, a row with Severity Error gets the shared "Error" image. Its
                    // Tag is set to "Error" every time, because the display text handler reads the
                    // name back from the Tag. A severity that has no key in the dictionary leaves
                    // the cell empty.
                    object severityValue = view.GetRowCellValue(e.RowHandle, "Severity");
                    if (severityValue != null)
                    {
                        string severityName = severityValue.ToString();
                        if (_severityImages.ContainsKey(severityName))
                        {
                            _severityImages[severityName].Tag = severityName;
                            e.Value = _severityImages[severityName];
                        }
                    }
                }
                else if (e.Column.FieldName == "ErrorClassDisplay")
                {
                    // ErrorClass is used as a resource key. When no resource matches, the raw key
                    // is shown. The resource string is a format string that takes the element
                    // label and ErrorMessageParameter (the label again when there is none, as for
                    // a duplicate) as its arguments.
                    string errorClassResX = view.GetRowCellValue(e.RowHandle, "ErrorClass").ToString();
                    string errorMessageFormatString = ValidationErrors.ResourceManager.GetString(errorClassResX);
                    if (errorMessageFormatString != null)
                    {
                        object label = view.GetRowCellValue(e.RowHandle, "ElementName");
                        e.Value = string.Format(errorMessageFormatString, label, view.GetRowCellValue(e.RowHandle, "ErrorMessageParameter") ?? label);
                    }
                    else
                    {
                        e.Value = errorClassResX;
                    }
                }
                else if (e.Column.FieldName == "FixActionDisplay")
                {
                    // The FixAction name is looked up in the ValidationFixActions resources; when
                    // no resource exists, the raw name is shown.
                    string fixActionResX = view.GetRowCellValue(e.RowHandle, "FixAction").ToString();
                    e.Value = ValidationFixActions.ResourceManager.GetString(fixActionResX);
                    if (e.Value == null)
                    {
                        e.Value = fixActionResX;
                    }
                }
                else if (e.Column.FieldName == "DocumentUrlDisplay")
                {
                    // The AbsoluteUri string is passed to the formatter. A null DocumentUrl leaves
                    // the cell empty.
                    Uri docUri = (Uri)view.GetRowCellValue(e.RowHandle, "DocumentUrl");
                    if (docUri != null)
                    {
                        e.Value = DocumentUrlUtility.FormatLocalUrl(docUri.AbsoluteUri);
                    }
                }
            }
        }

        private void gridViewResults_DoubleClick(object sender, EventArgs e)
        {
            // A double-click acts the same as the Locate command.
            LocateSelectedRow();
        }

        /// <summary>
        /// Gets the widowpane docform, hosting validation results list.
        /// </summary>
        /// <returns></returns>
        private IMetadataValidationTarget FindParentValidationTarget()
        {
            // Returns the single dock form instance; it does not search the parent controls.
            return App.DockForm.Instance;            
        }

        private void barManager_CommandClick(object sender, BarCommandLinkEventArgs e)
        {
            // FullName is the designer's category "Compliance.Fix" joined by a dot with the
            // command name, for example "Compliance.Fix" plus "FixAll". Any other name is ignored.
            if (e.Command.FullName == "Compliance.Fix.Fix")
            {
                FixSelectedRows();
            }
            else if (e.Command.FullName == "Compliance.Fix.FixAll")
            {
                FixAllRows();
            }
            else if (e.Command.FullName == "Compliance.Fix.Locate")
            {
                LocateSelectedRow();
            }
        }

        private void LocateSelectedRow()
        {            
            // Only the first selected row is used, and nothing happens when no row is selected.
            // The source is focused only if the target reports that it contains it.
            int[] selRows = gridViewResults.GetSelectedRows();

            if (selRows.Length > 0)
            {
                MetadataElementValidationResult selectedResult = (MetadataElementValidationResult)gridViewResults.GetRow(selRows[0]);

                IMetadataValidationTarget parent = FindParentValidationTarget();
                if (parent.ContainsValidationResultSource(selectedResult))
                {
                    parent.FocusValidationResultSource(selectedResult);
                }
            }
        }

        private void FixSelectedRows()
        {
            // Each selected row is fixed one at a time. Rows whose fix fails, or that are not a
            // result row, stay in the grid.
            int[] selRows = gridViewResults.GetSelectedRows();
            List<int> fixedRows = new List<int>();
            
            foreach (int selRow in selRows)
            {
                if (FixRow(selRow))
                {
                    fixedRows.Add(selRow);
                }
            }

            // Rows are deleted from the highest handle down because each DeleteRow shifts the
            // handles of every row after it. Deleting in ascending order would remove the wrong
            // rows once the first one is gone.
            fixedRows.Sort(delegate(int i, int j)
            {
                return j.CompareTo(i);
            });

            fixedRows.ForEach(delegate(int row)
            {
                gridViewResults.DeleteRow(row);
            });

            UpdateToolbarCommands();
        }

        /// <summary>
        /// Applies fixes for all error rows.
        /// </summary>
        private void FixAllRows()
        {            
            // Walks the view's row handles 0 to RowCount - 1, collecting the handles whose fix
            // succeeds, and deletes them only after the loop so the handles stay valid while it
            // runs.
            List<int> fixedRows = new List<int>();

            for (int i = 0; i < gridViewResults.RowCount; i++)
            {
                if (FixRow(i))
                {
                    fixedRows.Add(i);
                }
            }

            // Sorting descending means, for example, that fixed handles 1 and 3 are deleted as 3
            // and then 1, so handle 1 still points to the right row.
            fixedRows.Sort(delegate(int i, int j)
            {
                return j.CompareTo(i);
            });

            fixedRows.ForEach(delegate(int row)
            {
                gridViewResults.DeleteRow(row);
            });

            UpdateToolbarCommands();
        }

        /// <summary>
        /// GetRow returns null for a handle with no result row, and such a handle counts as not
        /// fixed.
        /// </summary>
        private bool FixRow(int rowHandle)
        {
            MetadataElementValidationResult selectedResult = (MetadataElementValidationResult)gridViewResults.GetRow(rowHandle);

            if (selectedResult != null)
            {
                return FixRow(selectedResult);
            }

            return false;
        }

        /// <summary>
        /// Fixes the selected result resolution link.
        /// </summary>
        /// <returns></returns>
        private bool FixRow(MetadataElementValidationResult selectedResult)
        {
            // A result is fixed only when the target contains its source and also reports the fix
            // as successful. In every other case the method returns false and the row is kept.
            IMetadataValidationTarget validationTarget = FindParentValidationTarget();

            bool isFixed = false;

            if (validationTarget.ContainsValidationResultSource(selectedResult))
            {
                if (validationTarget.FixValidationResultSource(selectedResult))
                {
                    isFixed = true;
                }
            }

            return isFixed;
        }

        public void RemoveResultsForDocument(Uri documentUrl)
        {
            // Does nothing when no results are loaded. Otherwise the rows are removed from the
            // results object itself, and RefreshDataSource makes the grid read the bound list
            // again.
            if (this.ValidationResults != null)
            {
                this.ValidationResults.RemoveResultsForDocument(documentUrl);
                gridControlResults.RefreshDataSource();
                UpdateToolbarCommands();
            }
        }

        /// <summary>
        /// Updates fix commands state.
        /// </summary>
        private void UpdateToolbarCommands()
        {
            // hasResults counts the whole result list, not only the rows the filter shows.
            bool hasResults = (this.ValidationResults != null && this.ValidationResults.ValidationErrors.Count > 0);

            // Fix needs a selected row; Fix All walks every row and needs none.
            barManager.Commands["Compliance.Fix.Fix"].Enabled = hasResults && gridViewResults.SelectedRowsCount > 0;
            // Example: with two rows selected, Fix and Fix All are enabled, but Locate stays
            // disabled because it needs exactly one selected row.
            barManager.Commands["Compliance.Fix.FixAll"].Enabled = hasResults;

            bool enableLocate = false;
            if (hasResults && gridViewResults.SelectedRowsCount == 1)
            {
                // Indexing [0] is valid here because exactly one row is selected. Locate stays
                // disabled for results whose FixAction is Error.
                MetadataElementValidationResult selectedResult = (MetadataElementValidationResult)gridViewResults.GetRow(gridViewResults.GetSelectedRows()[0]);

                enableLocate = (selectedResult.FixAction != FixAction.Error);
            }

            barManager.Commands["Compliance.Fix.Locate"].Enabled = enableLocate;
        }

        private void gridViewResults_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // The event gives list source indices, so they index ValidationErrors directly. Rows
            // are ordered by the integer value of their Severity enum, not by the icon.
            int severity1 = (int)ValidationResults.ValidationErrors[e.ListSourceRowIndex1].Severity;
            int severity2 = (int)ValidationResults.ValidationErrors[e.ListSourceRowIndex2].Severity;
            e.Result = severity1.CompareTo(severity2);
            e.Handled = true;
        }

        /// <summary>
        /// Updates toolbar controls on change of selected row.
        /// </summary>
        private void gridViewResults_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            UpdateToolbarCommands();
        }

        /// <summary>
        /// Updates toolbar controls on change of column filter.
        /// </summary>
        private void gridViewResults_ColumnFilterChanged(object sender, EventArgs e)
        {
            UpdateToolbarCommands();
        }

        /// <summary>
        /// combo box to display severity to be filtered for Severity Icon col
        /// </summary>
        private RepositoryItemComboBox SeverityFilterCombo { get; set; }

        private void gridViewResults_ShowFilterPopupListBox(object sender, DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventArgs e)
        {
            // Temporarily suppress our custom unbound column for filter purposes
            gridViewResults.CustomUnboundColumnData -= new CustomColumnDataEventHandler(this.gridViewResults_CustomUnboundColumnData);

            // The combo is kept so that ComboBox_DrawItem can read its LookAndFeel for the
            // highlight colors.
            this.SeverityFilterCombo = e.ComboBox;
            
            if (e.Column == this.gridColumnSeverity)
            {
                // Strip values that are not severities
                string[] severities = Enum.GetNames(typeof(ValidationErrorSeverity));
                // Items are collected first and removed afterwards, because removing items while
                // the foreach is running over the same collection would throw. This removes every
                // entry that is not a severity name, such as the "NULL" text given to rows without
                // an icon.
                List<object> ignoredItems = new List<object>();
                foreach (object item in e.ComboBox.Items)
                {
                    if (Array.IndexOf(severities, item.ToString()) == -1)
                    {
                        ignoredItems.Add(item);
                    }
                }

                foreach (object ignoredItem in ignoredItems)
                {
                    e.ComboBox.Items.Remove(ignoredItem);
                }

                // Drawing each item with its severity icon only applies to the severity column's
                // popup.
                e.ComboBox.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(ComboBox_DrawItem);
            }

            // Restore our custom unbound column for filter purposes
            gridViewResults.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.gridViewResults_CustomUnboundColumnData);
        }

        private void ComboBox_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            Brush fore, back;

            // Selected items are filled with the look-and-feel highlight colors; all other items
            // use the item appearance's own brushes.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                back = e.Cache.GetSolidBrush(DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(SeverityFilterCombo.LookAndFeel, System.Drawing.SystemColors.Highlight));
                fore = e.Cache.GetSolidBrush(DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(SeverityFilterCombo.LookAndFeel, System.Drawing.SystemColors.HighlightText));
            }
            else
            {
                fore = e.Appearance.GetForeBrush(e.Cache);
                back = e.Appearance.GetBackBrush(e.Cache);
            }
            e.Cache.FillRectangle(back, e.Bounds);

            // Example: bounds 100 wide become 96 wide and start 2 in. A 16-pixel icon then shifts
            // the text 16 to the right and narrows it by 8 on each side, so it starts 26 in and is
            // 80 wide.
            Rectangle textBounds = e.Bounds;
            textBounds.Inflate(-2, 0);
            // Trailing spaces are trimmed so that the text matches a dictionary key such as
            // "Error".
            string itemText = e.Item.ToString().TrimEnd(' ');
            Image severityImage = null;
            if(this._severityImages.ContainsKey(itemText))
            {
                severityImage = this._severityImages[itemText];
            }

            if (severityImage != null)
            {
                e.Graphics.DrawImage(severityImage, new Point(textBounds.Left, textBounds.Top));
                // The text rectangle is shifted right by the icon's width and then narrowed by
                // half the width on each side.
                textBounds.Offset(severityImage.Width, 0);
                textBounds.Inflate(-severityImage.Width / 2, 0);
            }
            e.Cache.DrawString(itemText, e.Appearance.Font, fore, textBounds, e.Appearance.GetStringFormat());
            // Marking the event handled stops the list box from drawing the item again with its
            // default look.
            e.Handled = true;
        }

        private void gridViewResults_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The icon column's text is its image's Tag, set to the severity name in the unbound
            // data handler. That text is what the DisplayText filter mode matches and what the
            // filter list shows. A cell without an image shows "NULL".
            if (e.Column.FieldName == "SeverityIcon")
            {
                Bitmap severityIcon = (Bitmap)e.Value;
                if (severityIcon != null)
                {
                    e.DisplayText = severityIcon.Tag.ToString();
                }
                else
                {
                    e.DisplayText = "NULL";
                }
            }
        }

        /// <summary>
        /// Adds to the current ValidationResults object, which must already be set. BeginDataUpdate
        /// and EndDataUpdate wrap both additions, so the view is updated once after they finish.
        /// </summary>
        internal void AppendValidationResults(List<MetadataElementValidationResult> list, Uri documentUrl)
        {
            gridControlResults.FocusedView.BeginDataUpdate();
            ValidationResults.ValidatedDocumentsUrls.Add(documentUrl);
            ValidationResults.ValidationErrors.AddRange(list);            
            gridControlResults.FocusedView.EndDataUpdate();
        }

        /// <summary>
        /// Merges another result into the current one, copying both its validated document URLs and
        /// its errors.
        /// </summary>
        internal void AppendValidationResults(MetadataValidationResult validationResult)
        {
            gridControlResults.FocusedView.BeginDataUpdate();
            ValidationResults.ValidatedDocumentsUrls.AddRange(validationResult.ValidatedDocumentsUrls);
            ValidationResults.ValidationErrors.AddRange(validationResult.ValidationErrors);
            gridControlResults.FocusedView.EndDataUpdate();
        }

        private void gridControlResults_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens only if at least one of its links is enabled. Its links share their
            // commands with the toolbar, so their Enabled state comes from UpdateToolbarCommands.
            if (e.Button == MouseButtons.Right)
            {
                bool hasEnabledCommands = false;

                PopupMenu popupMenu = barManager.PopupMenus["GridContextMenu"];
                foreach (BarCommandLink commandLink in popupMenu.CommandLinks)
                {
                    if (commandLink.CommandCore.Enabled)
                    {
                        hasEnabledCommands = true;
                        break;
                    }
                }

                if (hasEnabledCommands)
                {
                    popupMenu.Show((Control)sender, e.Location);
                }
            }
        }

        private void gridViewResults_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateToolbarCommands();
        }

        #region ILayoutSupportTool Members

        public void SaveLayout()
        {
            // The grid view layout is written into the application's
            // ValidationResultListGridLayout setting; LoadLayout reads it back from the same
            // setting.
            EldaRen.Properties.Settings.Default.ValidationResultListGridLayout = ctlMetadataGrid.SaveGridViewLayout(gridViewResults);
        }

        public void LoadLayout()
        {
            ctlMetadataGrid.LoadGridViewLayout(gridViewResults, EldaRen.Properties.Settings.Default.ValidationResultListGridLayout);
        }

        #endregion

        private void ValidationResultsList_Resize(object sender, EventArgs e)
        {
            // Centers the placeholder label. Example: a client area of 656 by 150 with a label of
            // 131 by 13 gives Left 262 and Top 68, after integer division.
            labelNoElementSet.Left = (this.ClientSize.Width - this.labelNoElementSet.Width) / 2;
            labelNoElementSet.Top = (this.ClientSize.Height - this.labelNoElementSet.Height) / 2;
        }
    }
}
