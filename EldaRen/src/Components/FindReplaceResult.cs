namespace EldaRen.Components
{
	/// <summary>
	/// What one Replace call of a factory (FactoryInterface.Replace) did; the controller answers
	/// with an empty result when no factory is registered.
	/// </summary>
	public class FindReplaceResult
	{
	}
}
