using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using metalib.Documents;

namespace metalib.Parsers
{
    /// <summary>
    /// Reads the &lt;meta&gt; tags of an HTML page and writes changed, new and deleted tags back
    /// into the page's text through its content holder, leaving the rest of the text as it is.
    /// </summary>
    internal class HtmlDocumentParser : TextDocumentParser
    {
        #region Fields

        private static readonly Regex MetaTagRegex = new Regex(@"<meta\b[^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex AttributeRegex = new Regex(@"(?<name>[\w:-]+)\s*=\s*(?:""(?<value>[^""]*)""|'(?<value>[^']*)'|(?<value>[^\s""'>]+))");
        private static readonly Regex HeadEndRegex = new Regex(@"</head\s*>", RegexOptions.IgnoreCase);
        private static readonly Regex HeadStartRegex = new Regex(@"<head\b[^>]*>", RegexOptions.IgnoreCase);

        #endregion Fields

        #region Constructors

        public HtmlDocumentParser(HtmlDocument document)
            : base(document)
        {
        }

        #endregion Constructors

        #region BaseDocumentParser members

        /// <summary>
        /// Every &lt;meta&gt; tag of the page becomes an element; absent attributes read as "".
        /// </summary>
        public override MetadataTagsContainer ExtractMetaTags()
        {
            List<IMetadataElement> elements = new List<IMetadataElement>();
            foreach (Match tag in MetaTagRegex.Matches(Document.Content))
            {
                Dictionary<string, string> attributes = new Dictionary<string, string>();
                foreach (Match attribute in AttributeRegex.Matches(tag.Value))
                {
                    attributes[attribute.Groups["name"].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(attribute.Groups["value"].Value);
                }

                HtmlMetaElement element = new HtmlMetaElement(Document.Storage.Url.ToString(), Document.Storage.DocumentProperties);
                element.Name = GetAttribute(attributes, "name");
                element.Content = GetAttribute(attributes, "content");
                element.HttpEquiv = GetAttribute(attributes, "http-equiv");
                element.Scheme = GetAttribute(attributes, "scheme");
                element.Charset = GetAttribute(attributes, "charset");
                string languageText;
                if (attributes.TryGetValue("lang", out languageText) || attributes.TryGetValue("xml:lang", out languageText))
                {
                    element.Language = Language.CreateByName(languageText);
                    element.OriginalLanguageText = languageText;
                    element.OriginalLanguage = element.Language;
                }
                element.OriginalTag = tag.Value;
                element.OriginalMarkup = BuildTag(element);
                elements.Add(element);
            }
            return ExtractMetaTags(elements, MetadataTagsContainer.MetaElementsType.Html);
        }

        /// <summary>
        /// Deleted tags are removed, changed ones rewritten in place and new ones added at the end
        /// of the page's head. A tag read from the page that its text no longer holds (edited in
        /// the code) is left as the text has it.
        /// </summary>
        public override void UpdateMetaTags(IEnumerable<IMetadataElement> metaTags, IEnumerable<IMetadataElement> deletedMetaTags)
        {
            ITextContentHolder contentHolder = Document.ContentHolder;
            foreach (HtmlMetaElement element in deletedMetaTags.OfType<HtmlMetaElement>())
            {
                int offset = element.OriginalTag == null ? -1 : contentHolder.Content.IndexOf(element.OriginalTag, System.StringComparison.Ordinal);
                if (offset >= 0)
                {
                    RemoveTag(contentHolder, offset, element.OriginalTag.Length);
                }
                element.OriginalTag = null;
            }

            foreach (HtmlMetaElement element in metaTags.OfType<HtmlMetaElement>())
            {
                string markup = BuildTag(element);
                int offset = element.OriginalTag == null ? -1 : contentHolder.Content.IndexOf(element.OriginalTag, System.StringComparison.Ordinal);
                if (element.OriginalTag == null)
                {
                    InsertTag(contentHolder, markup);
                }
                else if (offset >= 0 && markup != element.OriginalMarkup)
                {
                    contentHolder.ReplaceText(offset, element.OriginalTag.Length, markup);
                }
                else
                {
                    continue;
                }
                element.OriginalTag = markup;
                element.OriginalMarkup = markup;
                element.OriginalLanguage = element.Language;
                element.OriginalLanguageText = GetLanguageText(element);
            }

            base.UpdateMetaTags(metaTags, deletedMetaTags);
        }

        #endregion BaseDocumentParser members

        #region Private methods

        private static string GetAttribute(Dictionary<string, string> attributes, string name)
        {
            string value;
            return attributes.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>
        /// An unchanged language keeps the text it was read from; another one is written as its
        /// code. No language, or Language.None, writes no lang attribute.
        /// </summary>
        private static string GetLanguageText(HtmlMetaElement element)
        {
            if (element.Language == null || string.IsNullOrEmpty(element.Language.ISO639Code))
            {
                return null;
            }
            if (element.OriginalLanguageText != null && element.Language.Equals(element.OriginalLanguage))
            {
                return element.OriginalLanguageText;
            }
            return element.Language.ISO639Code;
        }

        /// <summary>
        /// The tag the element stands for. Empty attributes are left out, except content beside a
        /// name or http-equiv.
        /// </summary>
        private static string BuildTag(HtmlMetaElement element)
        {
            StringBuilder tag = new StringBuilder("<meta");
            AppendAttribute(tag, "name", element.Name);
            AppendAttribute(tag, "http-equiv", element.HttpEquiv);
            if (!string.IsNullOrEmpty(element.Name) || !string.IsNullOrEmpty(element.HttpEquiv))
            {
                tag.AppendFormat(" content=\"{0}\"", WebUtility.HtmlEncode(element.Content ?? ""));
            }
            else
            {
                AppendAttribute(tag, "content", element.Content);
            }
            AppendAttribute(tag, "scheme", element.Scheme);
            AppendAttribute(tag, "lang", GetLanguageText(element));
            AppendAttribute(tag, "charset", element.Charset);
            return tag.Append(" />").ToString();
        }

        private static void AppendAttribute(StringBuilder tag, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                tag.AppendFormat(" {0}=\"{1}\"", name, WebUtility.HtmlEncode(value));
            }
        }

        /// <summary>
        /// Removes a tag; a tag alone on its line goes with its line.
        /// </summary>
        private static void RemoveTag(ITextContentHolder contentHolder, int offset, int length)
        {
            string content = contentHolder.Content;
            int lineStart = content.LastIndexOf('\n', offset > 0 ? offset - 1 : 0) + 1;
            int lineEnd = content.IndexOf('\n', offset + length);
            lineEnd = lineEnd < 0 ? content.Length : lineEnd + 1;
            if (content.Substring(lineStart, offset - lineStart).Trim().Length == 0
                && content.Substring(offset + length, lineEnd - offset - length).Trim().Length == 0)
            {
                offset = lineStart;
                length = lineEnd - lineStart;
            }
            contentHolder.DeleteText(offset, length);
        }

        /// <summary>
        /// Adds a tag on a line of its own before &lt;/head&gt;, else after &lt;head&gt;, else at
        /// the start of the page.
        /// </summary>
        private static void InsertTag(ITextContentHolder contentHolder, string markup)
        {
            string content = contentHolder.Content;
            string newLine = content.Contains("\r\n") ? "\r\n" : "\n";
            Match headEnd = HeadEndRegex.Match(content);
            if (headEnd.Success)
            {
                int lineStart = content.LastIndexOf('\n', headEnd.Index > 0 ? headEnd.Index - 1 : 0) + 1;
                string indent = content.Substring(lineStart, headEnd.Index - lineStart);
                if (indent.Trim().Length == 0)
                {
                    contentHolder.InsertText(lineStart, indent + "    " + markup + newLine);
                }
                else
                {
                    contentHolder.InsertText(headEnd.Index, markup);
                }
                return;
            }
            Match headStart = HeadStartRegex.Match(content);
            if (headStart.Success)
            {
                contentHolder.InsertText(headStart.Index + headStart.Length, newLine + markup);
                return;
            }
            contentHolder.InsertText(0, markup + newLine);
        }

        #endregion Private methods
    }
}
