/*
 * Holds a named, numbered list of strings that can be round-tripped through XML, and builds one
 * from a server-side controlled list by copying its ID, name and items.
 */
using System.Collections.Generic;
using System.Linq;
using MetadataServer = metalib.MetadataServer;
using metalib.MetadataServer;
using System.Reflection;
using System.Xml.Serialization;

namespace metalib
{
	[Obfuscation(Exclude = true)]
	public class ControlledList
	{
		#region Properties.

		private long _id;
		private string _name;
		/// <summary>
		/// The field starts as an empty list, so Items is never null on a new object; Items has no
		/// setter, so outside code can change its contents but never replace the list.
		/// </summary>
		private List<string> _items = new List<string>();

		[XmlElement("ID")]
		public long ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		[XmlElement("Name")]
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		[XmlArray("Items")]
		[XmlArrayItem("Item", typeof(string))]
		public List<string> Items
		{
			get
			{
				return this._items;
			}
		}

		#endregion

		#region Static members.

		/// <summary>
		/// Creates <see cref="ControlledList"/> object from <see cref="MetadataServer.ServerControlledList"/> object.
		/// </summary>
		/// <param name="serverList">Server controlled list object.</param>
		public static ControlledList FromServerControlledList(ServerControlledList serverList)
		{
			// A null server list yields null, not an empty ControlledList, so callers must check
			// the result.
			if (serverList == null)
			{
				return null;
			}

			ControlledList ctrList = new ControlledList();
			ctrList._id = serverList.ID;
			ctrList._name = serverList.Name;
			// The items are copied into a new list, so adding to or removing from either list
			// later does not affect the other.
			ctrList._items = new List<string>(serverList.Items);

			return ctrList;
		}

		#endregion
	}
}
