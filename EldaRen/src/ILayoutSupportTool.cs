/*
 * Implemented by tools that save and restore their layout through two parameterless calls.
 */
using System.Reflection;

namespace EldaRen
{
	[Obfuscation(Exclude = true)]
	public interface ILayoutSupportTool
	{
		void SaveLayout();
		void LoadLayout();
	}
}
