using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using metalib;
using EldaRen.App;
using EldaRen.Components;
using EldaRen.Components.Utils;
using EldaRen.Properties;
using ActiproSoftware.UIStudio.Bar;

namespace EldaRen.Controls
{
    /// <summary>
    /// User control that shows available metadata elements - the elements in the currently
    /// opened project's element set
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public partial class AvailableElementsList : UserControl, ILayoutSupportTool
    {
        /// <summary>
        /// Custom type used to provide element grid data together with a custom resolution for metadata conflicts
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public class MetadataElementsList : List<ClipboardElementData>
        {
            private ctlMetadataGrid.ElementConflictResolver _resolver;

            /// <summary>
            /// Conflict handler used when the dragged elements are added to a document
            /// </summary>
            public ctlMetadataGrid.ElementConflictResolver Resolver
            {
                get { return _resolver; }
                set { _resolver = value; }
            }
        }

        /// <summary>
        /// Zero-sized rectangle (Rectangle.Empty) means no drag is armed; a drag starts only after
        /// the pointer leaves this box with the left button held.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;

        /// <summary>
        /// Constructor
        /// </summary>
        public AvailableElementsList()
        {
            InitializeComponent();
            
            // bind to notification, and show the set of a project that is already open
            ApplicationContext.ElementSetChanged += ApplicationContext_ElementSetChanged;
            DataBind();
        }

        void ApplicationContext_ElementSetChanged(object sender, EventArgs e)
        {
            DataBind();
        }

        private void DataBind()
        {
            // Cleared first so that a project without an element set leaves the grid empty rather
            // than showing the previous project's elements.
            availableElementsGrid.DataSource = null;
         
            if ((ApplicationContext.CurrentProject != null) && (ApplicationContext.CurrentProject.ElementSet != null))
            {
                // The label is only updated when an element set exists, so with no project it
                // keeps whatever visibility it had before.
                _lbNoElementsDefined.Visible = (ApplicationContext.CurrentProject.ElementSet.Elements.Count == 0);
                availableElementsGrid.DataSource = ApplicationContext.CurrentProject.ElementSet.Elements;
            }
        }

        private void availableElementsGridView_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo info = availableElementsGridView.CalcHitInfo(e.Location);
            // Clicks on the column header panel must not arm a drag, so column resizing and
            // reordering do not start a drag-and-drop.
            if (!info.InColumnPanel)
            {
                Size dragSize = SystemInformation.DragSize;
                // Centres the system drag box on the press point.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                               e.Y - (dragSize.Height / 2)), dragSize);
            }
        }

        private void availableElementsGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Drag operation started
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (dragBoxFromMouseDown != Rectangle.Empty &&
                    !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // The list carries its own resolver scope, so an "apply to all" answer given
                    // while dropping applies to the elements of this one drag only.
                    MetadataElementsList elementsList = new MetadataElementsList(){Resolver = new ctlMetadataGrid.ElementConflictResolver(new ConflictsResolverScope().ElementConflictResolver)};

                    foreach (int selectedRowHandle in availableElementsGridView.GetSelectedRows())
                    {
                        MetadataElement template = (MetadataElement) availableElementsGridView.GetRow(selectedRowHandle);
                        if (template != null)
                        {
                            ClipboardElementData itemData = new ClipboardElementData(template);
                            elementsList.Add(itemData);
                        }
                    }
                    
                    if (elementsList.Count > 0)
                    {
                        DoDragDrop(elementsList, DragDropEffects.Copy);
                        // The drag took the mouse-up, so the box is dropped here.
                        dragBoxFromMouseDown = Rectangle.Empty;
                    }
                    else
                    {
                        // Nothing selected could be dragged, so the armed box is dropped to avoid
                        // rebuilding the list on every further mouse move.
                        dragBoxFromMouseDown = Rectangle.Empty;
                    }
                }
            }
        }

        private void availableElementsGridView_MouseUp(object sender, MouseEventArgs e)
        {
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// Double click inside the grid - add selected element(s)
        /// </summary>
        private void availableElementsGrid_DoubleClick(object sender, EventArgs e)
        {
            AddSelectedElements();
        }
        
        /// <summary>
        /// Adds element(s) to active document window
        /// </summary>
        private void AddElementsForRows(IEnumerable<int> rows)
        {
            // One scope per add operation: an "apply to all" choice covers every element of this
            // batch and is forgotten afterwards.
            var conflictResolutionScope = new ConflictsResolverScope();

            // put metadata rows of every selected element in the list
            var itemData = new List<ClipboardElementData>();

            foreach (int row in rows)
            {
                ClipboardElementData data = TryGetElementDataFromRow(row);

                if (data != null)
                {
                    itemData.Add(data);
                }
            }

            // pass the selected rows to the current document window
            if (itemData.Count > 0)
            {
                DockForm.Instance.CreateElementInActiveDocumentWindow(itemData, 
                                                                      new ctlMetadataGrid.ElementConflictResolver(conflictResolutionScope.ElementConflictResolver));
            }
        }
        
        /// <summary>
        /// Adds selected element(s) to the current metadata document
        /// </summary>
        private void AddSelectedElements()
        {
            AddElementsForRows(availableElementsGridView.GetSelectedRows());
        }

        /// <summary>
        /// Attempts to get clipboard element data from a specified row
        /// </summary>
        /// <param name="row">Row handle in the elements grid</param>
        /// <returns>ClipboardElementData for a specified row, if operation succeeded; null otherwise</returns>
        private ClipboardElementData TryGetElementDataFromRow(int row)
        {
            MetadataElement element = (MetadataElement)availableElementsGridView.GetRow(row);
            if (element != null)
            {
                return new ClipboardElementData(element);
            }

            return null;
        }

        private void barManager_CommandClick(object sender, BarCommandLinkEventArgs e)
        {
            // Commands are matched by full name, which is the category and name given in the
            // designer joined with a dot; renaming a command there breaks this dispatch.
            if (e.Command.FullName == "Element.Add")
            {
                AddSelectedElements();
            }
            else if (e.Command.FullName == "Element.AddAll")
            {
                AddAllElements();
            }
        }

        private void AddAllElements()
        {
            List<int> rowHandles = new List<int>();
            // Uses visible row indexes turned into row handles, so only the rows the view
            // currently shows are added, in their displayed order.
            for (int i = 0; i < availableElementsGridView.RowCount; i++)
            {
                rowHandles.Add(availableElementsGridView.GetRowHandle(i));
            }
            AddElementsForRows(rowHandles);
        }

        /// <summary>
        /// Property that allows to disable all commands at once
        /// </summary>
        public bool CommandsEnabled
        {
            set
            {
                barManager.Commands["Element.Add"].Enabled = value;
                barManager.Commands["Element.AddAll"].Enabled = value;
            }
        }

        #region ILayoutSupportTool Members

        /// <summary>
        /// Loads the user layout of this component tool window
        /// </summary>
        public void LoadLayout()
        {
            ctlMetadataGrid.LoadGridViewLayout(availableElementsGridView, Settings.Default.ElementListGridLayout);
        }

        /// <summary>
        /// Saves the user layout of this component tool window
        /// </summary>
        public void SaveLayout()
        {
            Settings.Default.ElementListGridLayout = ctlMetadataGrid.SaveGridViewLayout(availableElementsGridView);
        }

        #endregion

        private void AvailableElementsList_Resize(object sender, EventArgs e)
        {
            // Recentres the empty-list label on every resize, since the label is not docked and
            // has no anchors.
            _lbNoElementsDefined.Left = (this.ClientSize.Width - _lbNoElementsDefined.Width) / 2;
            _lbNoElementsDefined.Top = (this.ClientSize.Height - _lbNoElementsDefined.Height) / 2;
        }
    }
}
