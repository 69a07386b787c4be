using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using EldaRen.Controls;   // needed for ctlMetadataGrid class

namespace EldaRen.Components.Commands
{
    /// <summary>
    /// Class that contains the logic to undo/redo metadata edit commands
    /// </summary>
    class MetadataEditorCommand : ICommand
    {
        /// <summary>
        /// Only ItemAdded and ItemDeleted are handled on Execute; any other change type is recorded
        /// but Execute does nothing for it.
        /// </summary>
        private ListChangedType _changeType;
        private ctlMetadataGrid _ownerGrid; // to whom this command is associated     
        
        private object[] _oldValues;        // the old row values
        private object[] _newValues;        // the new row values

        private DataRow _oldRow;            // the row reference          
        private DataRow _newRow;            // the row reference

        /// <summary>
        /// Creates a new metadata editor command
        /// </summary>
        /// <param name="ownerGrid">Active metadata control grid object</param>
        /// <param name="changeType">Type of list change (add/delete/change)</param>
        /// <param name="oldRow">The row of the grid that was modified, deleted, or added</param>
        /// <param name="newRow">New row for add commands</param>
        public MetadataEditorCommand(ctlMetadataGrid ownerGrid, ListChangedType changeType, DataRow oldRow, DataRow newRow)
        {
            Trace.WriteLine("MetadataEditorCommand, changeType: " + changeType);
            OwnerGrid = ownerGrid;
            ChangeType = changeType;

            if (oldRow != null)
            {
                // The item arrays are copied at construction, so later edits to the live row do
                // not change the values that will be restored.
                OldValues = (object[])oldRow.ItemArray.Clone();
            }

            if (newRow != null)
            {
                NewValues = (object[])newRow.ItemArray.Clone();
            }

            // References are kept as well, because undoing an add removes that exact row object,
            // not a row with matching values.
            OldRow = oldRow;
            NewRow = newRow;
        }

        
        private ListChangedType ChangeType
        {
            get { return _changeType; }
            set { _changeType = value; }
        }

        private ctlMetadataGrid OwnerGrid
        {
            get { return _ownerGrid; }
            set { _ownerGrid = value; }
        }

        private object[] OldValues
        {
            get { return _oldValues; }
            set { _oldValues = value; }
        }

        private object[] NewValues
        {
            get { return _newValues; }
            set { _newValues = value; }
        }

        private DataRow OldRow 
        {
            get { return _oldRow; }
            set { _oldRow = value; }
        }

        private DataRow NewRow
        {
            get { return _newRow; }
            set { _newRow = value; }
        }

        #region ICommand Members

        /// <summary>
        /// Execute performs the inverse of the recorded change. The history argument is not used
        /// here.
        /// </summary>
        public void Execute(UndoRedoHistory history)
        {
            // Execute logic based on change type
            switch (ChangeType)
            {
                case ListChangedType.ItemAdded:
                    // added a row, so to undo just remove it
                    OwnerGrid.RemoveRow(NewRow);
                    // NewRow must still belong to the owner grid's table at this point, otherwise
                    // there is no row to remove.
                    break;

                case ListChangedType.ItemDeleted:
                    // deleted a row, so to undo just add the old one back
                    OwnerGrid.AddRow(OldValues);
                    break;
            }
        }

        /// <summary>
        /// Gets the controlled object
        /// </summary>
        public object Owner
        {
            get { return OwnerGrid; }
        }

        #endregion
    }
}
