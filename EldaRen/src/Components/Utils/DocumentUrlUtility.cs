using System;

namespace EldaRen.Components.Utils
{
	/// <summary>
	/// Display forms of document URLs, as the metadata grid and the compliance list show them in
	/// their "Document Location" and "Document Name" columns. The grid also compares rows by these
	/// strings, so the same document must always give the same text.
	/// </summary>
	public static class DocumentUrlUtility
	{
		#region Public Methods

		/// <summary>
		/// The document location as shown to the user: the local path for a file: URI
		/// ("file:///C:/My%20Docs/a.html" gives "C:\My Docs\a.html"), the unescaped URL otherwise
		/// ("http://host/a%20b.html" gives "http://host/a b.html").
		/// </summary>
		/// <remarks>
		/// The result is decoded, and formatting it again gives it back unchanged: a local path and
		/// text that is no absolute URI are returned as they are. new Uri(result) still parses for
		/// an absolute input. Null gives an empty string.
		/// </remarks>
		/// <param name="url">An absolute URI, or a location already formatted.</param>
		public static string FormatLocalUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return string.Empty;
			}
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
			{
				return url;
			}
			if (uri.IsFile)
			{
				// A path such as "C:\a.html" or "/home/a.html" also parses as a file URI; it is
				// already in display form.
				return IsFileUriText(url) ? uri.LocalPath : url;
			}
			// ToString gives the canonical unescaped form, and parsing that gives the same form
			// back.
			return uri.ToString();
		}

		/// <summary>
		/// The file or page name of a document: "a.html" for "file:///C:/Docs/a.html",
		/// "C:\Docs\a.html" or "http://host/docs/a.html?x=1". A web URL whose path ends in "/"
		/// gives its last folder, or the host for the site root.
		/// </summary>
		/// <param name="url">An absolute URI, or a location formatted by <see cref="FormatLocalUrl"/>.</param>
		public static string ExtractDocumentName(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return string.Empty;
			}
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile)
			{
				string pageName = LastSegment(Uri.UnescapeDataString(uri.AbsolutePath).TrimEnd('/'));
				return (pageName.Length > 0) ? pageName : uri.Host;
			}
			return LastSegment(FormatLocalUrl(url));
		}

		#endregion

		#region Private Methods

		private static bool IsFileUriText(string url)
		{
			return url.StartsWith(Uri.UriSchemeFile + ":", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The text after the last "\" or "/", whichever separator the path uses.
		/// </summary>
		private static string LastSegment(string path)
		{
			int separator = Math.Max(path.LastIndexOf('\\'), path.LastIndexOf('/'));
			return path.Substring(separator + 1);
		}

		#endregion
	}
}
