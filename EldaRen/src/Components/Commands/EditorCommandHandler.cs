/*
 * Declares a delegate type that takes no arguments and returns nothing.
 */
namespace EldaRen.Components.Commands
{
	internal delegate void EditorCommandHandler();
}
