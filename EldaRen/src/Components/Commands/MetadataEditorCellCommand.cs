using System.Data;
using EldaRen.Controls;

namespace EldaRen.Components.Commands
{
	/// <summary>
	/// Undoes the edit of one cell of the metadata grid by writing the old value back. The row is
	/// found again by its values (the very value objects it held after the edit), not by the
	/// DataRow, so the command still works after the row was deleted and added back by undo.
	/// </summary>
	/// <remarks>
	/// Writing the old value back is itself a change of the row, so the grid registers the
	/// inverse cell command while this one executes; the history puts that one on the other stack.
	/// </remarks>
	internal class MetadataEditorCellCommand : ICommand
	{
		#region Fields

		private readonly ctlMetadataGrid _ownerGrid;
		/// <summary>
		/// The row's values after the edit, one per column.
		/// </summary>
		private readonly object[] _itemsToFind;
		private readonly string _columnName;
		private readonly object _oldValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Made while the row is changing (DataTable.RowChanging), when the row still holds the
		/// proposed values of the edit.
		/// </summary>
		/// <param name="ownerGrid">The grid the row belongs to.</param>
		/// <param name="row">The row being changed.</param>
		/// <param name="columnName">The column of the edited cell.</param>
		/// <param name="oldValue">The cell's value before the edit.</param>
		public MetadataEditorCellCommand(ctlMetadataGrid ownerGrid, DataRow row, string columnName, object oldValue)
		{
			_ownerGrid = ownerGrid;
			_columnName = columnName;
			_oldValue = oldValue;

			DataRowVersion version = row.HasVersion(DataRowVersion.Proposed) ? DataRowVersion.Proposed : DataRowVersion.Default;
			DataColumnCollection columns = row.Table.Columns;
			_itemsToFind = new object[columns.Count];
			for (int i = 0; i < columns.Count; i++)
			{
				_itemsToFind[i] = row[columns[i], version];
			}
		}

		#endregion

		#region ICommand Members

		public void Execute(UndoRedoHistory history)
		{
			_ownerGrid.ReplaceRowItems(_itemsToFind, _columnName, _oldValue);
		}

		public object Owner
		{
			get { return _ownerGrid; }
		}

		#endregion
	}
}
