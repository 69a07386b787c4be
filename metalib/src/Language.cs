/*
 * Represents a language by ID, name and ISO 639 code, serialized as an XML "ElementSet" element.
 * Instances come from server language objects or from a display name matched against the cultures
 * .NET knows, and each name lookup, failed ones included, is cached. A shared None instance with
 * empty strings stands for an unknown language. Equality and hash codes use only ISO639Code, so ID
 * and Name never affect comparisons.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Serialization;
using metalib.MetadataServer;
using System.Reflection;

namespace metalib
{
	/// <summary>
	/// Represents metalib language.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "ElementSet")]
	[Obfuscation(Exclude=true)]
	public class Language
	{
		#region Static members.

		/// <summary>
		/// The cache is static and shared by all callers, keyed by the exact name passed in, and
		/// entries are never removed; "English" and "english" get separate entries even though
		/// matching ignores case.
		/// </summary>
		private static Dictionary<string, Language> Cache = new Dictionary<string, Language>();

		/// <summary>
		/// None is given empty strings rather than nulls, so Equals and GetHashCode work on it.
		/// </summary>
		static Language()
		{
			Language none = new Language();
			none.ID = 0;
			none.ISO639Code = "";
			none.Name = "";
			None = none;
		}

		/// <summary>
		/// Gets None language.
		/// </summary>
		public static Language None
		{
			get
			{
				return _none;
			}
			private set
			{
				_none = value;
			}
		}

		/// <summary>
		/// Creates <see cref="Language"/> object from <see cref="MetadataServer.Language"/> object.
		/// </summary>
		/// <param name="serverLanguage">Server language object.</param>
		public static Language FromServerLanguage(MetadataServer.Language serverLanguage)
		{
			// serverLanguage must not be null; there is no check before its members are read.
			Language lang = new Language();
			lang.ID = serverLanguage.ID;
			lang.Name = serverLanguage.Name;
			lang.ISO639Code = serverLanguage.ISO639Code;

			return lang;
		}

		public static Language CreateByName(string displayName)
		{
			// A null name returns None without touching the cache.
			if (displayName == null)
			{
				return None;
			}

			Language result;

			if (!Cache.TryGetValue(displayName, out result))
			{
				// Every culture is scanned in array order and the first whose display, English,
				// native, two-letter, three-letter Windows or three-letter ISO name matches wins;
				// for example "deu" matches German's three-letter ISO name.
				CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);

				CultureInfo targetCultureInfo = Array.Find
				(
					cultures,
					delegate(CultureInfo ci)
					{
						return 
							string.Equals(ci.DisplayName, displayName, StringComparison.OrdinalIgnoreCase)
							|| string.Equals(ci.EnglishName, displayName, StringComparison.OrdinalIgnoreCase)
							|| string.Equals(ci.NativeName, displayName, StringComparison.OrdinalIgnoreCase)
							|| string.Equals(ci.TwoLetterISOLanguageName, displayName, StringComparison.OrdinalIgnoreCase)
							|| string.Equals(ci.ThreeLetterWindowsLanguageName, displayName, StringComparison.OrdinalIgnoreCase)
							|| string.Equals(ci.ThreeLetterISOLanguageName, displayName, StringComparison.OrdinalIgnoreCase);
					}
				);

				// An unmatched name is logged and cached as None, so it is not searched for again.
				if (targetCultureInfo == null)
				{
					System.Diagnostics.Trace.WriteLine("Language with name " + displayName + " is not supported");
					result = Language.None;
				}
				else
				{
					result = Language.FromCulture(targetCultureInfo);
				}

				Cache[displayName] = result;
			}

			return result;
		}

		private static Language FromCulture(CultureInfo targetCultureInfo)
		{
			// LCID 127 is the invariant culture, which is mapped to None rather than treated as a
			// language.
			if (targetCultureInfo.LCID == 127)
			{
				return None;
			}

			System.Diagnostics.Trace.WriteLine("FromCulture: " + targetCultureInfo.Name);

			// Culture-derived languages always carry ID 0 and a three-letter code, so they equal
			// another Language only if that one holds the same three-letter code.
			return new Language()
			{
				ID = 0,
				ISO639Code = targetCultureInfo.ThreeLetterISOLanguageName,
				Name = targetCultureInfo.NativeName
			};
		}

		#endregion

		#region Properties.

		private static Language _none;

		private long _id;
		private string _name;
		private string _iso639Code;

		/// <summary>
		/// Gets or sets language identifier.
		/// </summary>
		[XmlElement(ElementName="ID")]
		public long ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		/// <summary>
		/// Gets or sets language name.
		/// </summary>
		[XmlElement(ElementName = "Name")]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// Gets or sets language ISO-639 code.
		/// </summary>
		[XmlElement(ElementName = "ISO639Code")]
		public string ISO639Code
		{
			get
			{
				return _iso639Code;
			}
			set
			{
				_iso639Code = value;
			}
		}

		#endregion

		#region Overriden methods.

		/// <summary>
		/// Two languages are equal when their ISO639Code strings match exactly (case-sensitive); ID
		/// and Name are ignored.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}

			Language lang = obj as Language;

			if (lang != null)
			{
				return lang.ISO639Code == this.ISO639Code;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// ISO639Code must be non-null here; hashing on the code alone keeps this consistent
			// with Equals.
			return this.ISO639Code.GetHashCode();
		}

		#endregion
	}
}
