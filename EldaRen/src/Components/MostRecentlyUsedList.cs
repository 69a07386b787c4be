using System;
using System.Collections.Generic;
using System.Text;

namespace EldaRen.Components
{
	/// <summary>
	/// Recently used files, newest first. Adding a file already listed moves it to the top; only
	/// the newest MaxCount files are kept. ToString gives the form kept in the settings: one line
	/// per file, name and path separated by a tab.
	/// </summary>
	public class MostRecentlyUsedList
	{
		#region Fields

		private const int MaxCount = 10;
		private readonly List<MostRecentlyUsedListEntry> _files = new List<MostRecentlyUsedListEntry>();

		#endregion

		#region Constructors

		/// <summary>
		/// Reads the list from its settings form; an empty string gives an empty list.
		/// </summary>
		public MostRecentlyUsedList(string serialized)
		{
			foreach (string line in (serialized ?? "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 2 && _files.Count < MaxCount)
					_files.Add(new MostRecentlyUsedListEntry(parts[0], parts[1]));
			}
		}

		#endregion

		#region Properties

		public IEnumerable<MostRecentlyUsedListEntry> Files
		{
			get { return _files; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds a document, named by its file name.
		/// </summary>
		public void Add(string path)
		{
			Add(System.IO.Path.GetFileName(path), path);
		}

		public void Add(string name, string path)
		{
			Remove(path);
			_files.Insert(0, new MostRecentlyUsedListEntry(name, path));
			if (_files.Count > MaxCount)
				_files.RemoveRange(MaxCount, _files.Count - MaxCount);
		}

		public void Remove(string path)
		{
			_files.RemoveAll(entry => string.Equals(entry.Path, path, StringComparison.OrdinalIgnoreCase));
		}

		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			foreach (MostRecentlyUsedListEntry entry in _files)
				result.Append(entry.Name).Append('\t').Append(entry.Path).Append('\n');
			return result.ToString();
		}

		#endregion
	}
}
