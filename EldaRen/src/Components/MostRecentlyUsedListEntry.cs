namespace EldaRen.Components
{
	/// <summary>
	/// One entry of a most-recently-used list: the name shown in the menu and the file it opens.
	/// </summary>
	public class MostRecentlyUsedListEntry
	{
		private readonly string _name;
		private readonly string _path;

		public MostRecentlyUsedListEntry(string name, string path)
		{
			_name = name;
			_path = path;
		}

		public string Name
		{
			get { return _name; }
		}

		public string Path
		{
			get { return _path; }
		}
	}
}
