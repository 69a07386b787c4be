namespace EldaRen.Components
{
	/// <summary>
	/// One find or replace request for the factories (FactoryInterface); nothing builds one, as
	/// no factory is registered.
	/// </summary>
	public class FindReplaceQuery
	{
	}
}
