/*
 * Four wizard page styles: standard, welcome, finish and custom.
 */
namespace EldaRen.Controls
{
	public enum WizardPageStyle
	{
		Standard,
		Welcome,
		Finish,
		Custom
	}
}
