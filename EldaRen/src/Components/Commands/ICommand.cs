/*
 * A command runs against an UndoRedoHistory passed to Execute and exposes an owning object.
 */
namespace EldaRen.Components.Commands
{
	internal interface ICommand
	{
		void Execute(UndoRedoHistory history);
		object Owner { get; }
	}
}
