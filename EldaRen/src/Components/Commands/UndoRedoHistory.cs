using System;
using System.Collections.Generic;

namespace EldaRen.Components.Commands
{
	/// <summary>
	/// Undo and redo stacks of editor commands. A command undoes a change by making the inverse
	/// change, and the editor registers that inverse as a new command: while undoing it goes to
	/// the redo stack, while redoing back to the undo stack.
	/// </summary>
	internal class UndoRedoHistory
	{
		#region Fields

		private readonly List<ICommand> _undoCommands = new List<ICommand>();
		private readonly List<ICommand> _redoCommands = new List<ICommand>();
		private bool _undoing;
		private bool _redoing;

		#endregion

		#region Properties

		public event EventHandler HistoryChanged;

		public bool CanUndo
		{
			get { return _undoCommands.Count > 0; }
		}

		public bool CanRedo
		{
			get { return _redoCommands.Count > 0; }
		}

		#endregion

		#region Methods

		public void RegisterUndoCommand(ICommand command)
		{
			if (_undoing)
				_redoCommands.Add(command);
			else
				_undoCommands.Add(command);
			OnHistoryChanged();
		}

		/// <summary>
		/// A new change of the owner makes its redo commands stale; the inverse changes made while
		/// undoing or redoing do not.
		/// </summary>
		public void RemoveAssociatedRedoCommands(object owner)
		{
			if (_undoing || _redoing)
				return;
			if (_redoCommands.RemoveAll(command => command.Owner == owner) > 0)
				OnHistoryChanged();
		}

		/// <summary>
		/// Drops every command of the owner, e.g. when its window closes.
		/// </summary>
		public void RemoveAssociatedCommands(object owner)
		{
			int removed = _undoCommands.RemoveAll(command => command.Owner == owner) + _redoCommands.RemoveAll(command => command.Owner == owner);
			if (removed > 0)
				OnHistoryChanged();
		}

		public void Undo()
		{
			_undoing = true;
			try
			{
				Execute(_undoCommands);
			}
			finally
			{
				_undoing = false;
			}
		}

		public void Redo()
		{
			_redoing = true;
			try
			{
				Execute(_redoCommands);
			}
			finally
			{
				_redoing = false;
			}
		}

		private void Execute(List<ICommand> commands)
		{
			if (commands.Count == 0)
				return;
			ICommand command = commands[commands.Count - 1];
			commands.RemoveAt(commands.Count - 1);
			command.Execute(this);
			OnHistoryChanged();
		}

		private void OnHistoryChanged()
		{
			if (HistoryChanged != null)
				HistoryChanged(this, EventArgs.Empty);
		}

		#endregion
	}
}
