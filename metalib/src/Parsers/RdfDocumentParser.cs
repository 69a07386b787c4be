/*
 * Turns RDF text into editable metadata tags and writes edited tags back into the same text.
 * ExtractMetaTags parses the held content and has ExtractRdfMetaTags make one tag per Dublin Core
 * element, keeping its XML node. UpdateMetaTags converts incoming tags to RDF tags, and
 * UpdateRdfMetaTags edits the XML those nodes belong to: it removes deleted nodes, renames,
 * re-texts and regroups the kept ones, and adds new ones. The result is serialized and replayed
 * into the content holder as character-level diff edits, so untouched text stays as it was.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using metalib.Documents;

namespace metalib.Parsers
{
    class RdfDocumentParser : TextDocumentParser
    {
        public RdfDocumentParser( TextDocument document )
            : base( document )
        {}

        /// <summary>
        /// Builds a same-namespace element with the new local name and moves every attribute and
        /// child into it, since an XmlElement's name cannot be changed in place. Each Append or
        /// AppendChild takes the node off the old element, so both loops end once the old element
        /// is empty. A detached element is not replaced anywhere; the new one is returned either
        /// way.
        /// </summary>
        private static XmlElement RenameElement( XmlElement element, string newLocalName )
        {
            XmlElement newElement =
                element.OwnerDocument.CreateElement( element.Prefix, newLocalName, element.NamespaceURI );

            while ( element.HasAttributes )
            {
                newElement.Attributes.Append( element.Attributes[ 0 ] );
            }

            while ( element.HasChildNodes )
            {
                newElement.AppendChild( element.FirstChild );
            }

            if ( element.ParentNode != null )
            {
                element.ParentNode.ReplaceChild( newElement, element );
            }

            return newElement;
        }

        /// <summary>
        /// Every tag here is cast to RdfMetadataElement, so callers must pass only that type, as
        /// ConvertToRdfElements ensures. Deleted tags are removed before kept tags are edited.
        /// </summary>
        private static void UpdateRdfMetaTags( IEnumerable<IMetadataElement> metaTags,
                                               IEnumerable<IMetadataElement> deletedMetaTags, string source,
                                               ITextContentHolder contentHolder )
        {
            XmlDocument document = null;

            // The XML tree is the one the tags' nodes already live in, so edits land on the nodes
            // they were read from; the last tag with a node decides.
            foreach ( RdfMetadataElement element in metaTags )
            {
                if ( element.OriginalNode != null )
                {
                    document = element.OriginalNode.OwnerDocument;
                }
            }

            foreach ( RdfMetadataElement element in deletedMetaTags )
            {
                if ( element.OriginalNode != null )
                {
                    document = element.OriginalNode.OwnerDocument;
                }
            }

            // No tag has a node, so the source is parsed afresh; if it is not well-formed the
            // error is dropped and the empty document is built up from scratch below.
            if ( document == null )
            {
                document = new XmlDocument();
                document.XmlResolver = null;

                try
                {
                    document.LoadXml( source );
                }
                catch ( XmlException )
                {}
            }

            // The prefixes used in the XPath queries and in the created elements are bound to the
            // RDF and Dublin Core namespace URIs.
            var namespaceManager = new XmlNamespaceManager( document.NameTable );
            namespaceManager.AddNamespace( "rdf", RdfMetadataTagsContainer.RdfNamespaceUri );
            namespaceManager.AddNamespace( "dc", RdfMetadataTagsContainer.DublinCoreNamespaceUri );

            string rdfNamespaceUri = namespaceManager.LookupNamespace( "rdf" );

            foreach ( RdfMetadataElement deletedElement in deletedMetaTags )
            {
                if ( deletedElement.OriginalNode != null )
                {
                    // Only tags read from the document have a node to remove; a deleted tag that
                    // was never saved needs no change.
                    deletedElement.OriginalNode.ParentNode.RemoveChild( deletedElement.OriginalNode );
                }
            }

            foreach ( RdfMetadataElement element in metaTags )
            {
                XmlNode elementNode = element.OriginalNode;
                if ( elementNode != null )
                {
                    // Rename element if needed
                    if ( element.Name != elementNode.LocalName )
                    {
                        elementNode = RenameElement( (XmlElement)elementNode, element.Name );
                    }

                    // Trimmed value without leading and trailing spaces
                    string trimmedValue = elementNode.InnerText.Trim();

                    // Inner text has been changed
                    if ( trimmedValue != element.Value )
                    {
                        // Only the trimmed part is swapped, so surrounding whitespace and
                        // indentation stay as written: "\n  Old\n" with value "New" becomes "\n
                        // New\n".
                        if ( !string.IsNullOrEmpty( trimmedValue ) )
                        {
                            elementNode.InnerText = elementNode.InnerText.Replace( trimmedValue, element.Value );
                        }
                        else // Node is totally empty
                        {
                            // With no visible text, the value is appended to the whitespace that
                            // is there.
                            elementNode.InnerText = elementNode.InnerText + element.Value;
                        }
                    }

                    UpdateNodeLangAttribute( element, elementNode );

                    // Save node URL if not empty
                    XmlNode nodeUrl = elementNode.ParentNode.Attributes.GetNamedItem(
                        "about", RdfMetadataTagsContainer.RdfNamespaceUri );

                    string currentUrl = nodeUrl != null ? nodeUrl.Value : null;

                    // A changed resource URL moves the node into the rdf:Description whose
                    // rdf:about equals the new URL, creating one if none exists.
                    if ( currentUrl != element.ResourceUrl )
                    {
                        // The URL is compared as it is, so no character of it (a quote, an
                        // ampersand) has to be written into an XPath string literal.
                        XmlNode descriptionNode = document.SelectNodes( "//rdf:Description", namespaceManager ).Cast<XmlNode>().FirstOrDefault(
                            description => description.Attributes[ "about", RdfMetadataTagsContainer.RdfNamespaceUri ]?.Value == element.ResourceUrl );

                        if ( descriptionNode == null )
                        {
                            descriptionNode = document.CreateElement( "rdf", "Description", rdfNamespaceUri );

                            XmlAttribute aboutAttribute = document.CreateAttribute( "rdf", "about", rdfNamespaceUri );
                            aboutAttribute.Value = element.ResourceUrl;
                            descriptionNode.Attributes.Append( aboutAttribute );

                            // The new description is added beside the node's current description,
                            // under the same parent.
                            elementNode.ParentNode.ParentNode.AppendChild( descriptionNode );
                        }

                        // AppendChild takes the node out of its old description.
                        descriptionNode.AppendChild( elementNode );
                    }
                }
                else // New element
                {
                    // New tags join the first existing description for their resource URL, if
                    // there is one.
                    XmlNode descriptionNode = document.SelectNodes( "//rdf:Description", namespaceManager ).Cast<XmlNode>().FirstOrDefault(
                        description => description.Attributes[ "about", RdfMetadataTagsContainer.RdfNamespaceUri ]?.Value == element.ResourceUrl );

                    if ( descriptionNode == null ) // Create new description node
                    {
                        // With no description, one is placed under the first rdf:RDF element,
                        // which is created when missing.
                        XmlNode rdfNode = document.SelectSingleNode( "//rdf:RDF", namespaceManager );

                        if ( rdfNode == null ) // Create new rdf root node
                        {
                            rdfNode = document.CreateElement( "rdf", "RDF", rdfNamespaceUri );

                            if ( document.DocumentElement != null )
                            {
                                document.DocumentElement.AppendChild( rdfNode );
                            }
                            else // No root element or XML declaration
                            {
                                // Here rdf:RDF becomes the root, so the dc prefix is declared on
                                // it to give the dc elements an in-scope binding when written.
                                XmlAttribute xmlnsAttribute =
                                    document.CreateAttribute( "xmlns", "dc", "http://www.w3.org/2000/xmlns/" );

                                xmlnsAttribute.Value = namespaceManager.LookupNamespace( "dc" );

                                rdfNode.Attributes.Append( xmlnsAttribute );

                                document.AppendChild( rdfNode );
                            }
                        }

                        descriptionNode = document.CreateElement( "rdf", "Description", rdfNamespaceUri );

                        XmlAttribute aboutAttribute = document.CreateAttribute( "rdf", "about", rdfNamespaceUri );
                        aboutAttribute.Value = element.ResourceUrl;
                        descriptionNode.Attributes.Append( aboutAttribute );

                        rdfNode.AppendChild( descriptionNode );
                    }

                    // New tags are always written as Dublin Core elements, the same namespace
                    // ExtractRdfMetaTags reads.
                    var newElementNode = document.CreateElement( "dc", element.Name,
                        namespaceManager.LookupNamespace( "dc" ) );

                    newElementNode.InnerText = element.Value;

                    descriptionNode.AppendChild( newElementNode );

                    UpdateNodeLangAttribute( element, newElementNode );
                }
            }

            var sb = new StringBuilder();

            // Saving to a StringWriter produces text, not bytes; the declaration it writes names
            // UTF-16, which is handled below.
            using ( var swriter = new StringWriter( sb ) )
            {
                document.Save( swriter );
            }

            string newContent = sb.ToString();

            // The writer declares its own UTF-16 encoding; the declaration is kept as the document
            // has it, and left out when it has none, since the text is saved in the document's own
            // encoding.
            if ( document.FirstChild is XmlDeclaration )
            {
                // The document's own declaration replaces the written one: "<?xml version=\"1.0\"
                // encoding=\"utf-8\"?>" is kept where the writer would say utf-16.
                newContent = document.FirstChild.OuterXml + newContent.Substring( newContent.IndexOf( "?>" ) + 2 );
            }
            else if ( newContent.StartsWith( "<?xml " ) )
            {
                // The text had no declaration, so the written one and the whitespace after it are
                // dropped.
                newContent = newContent.Substring( newContent.IndexOf( "?>" ) + 2 ).TrimStart();
            }

            ReplayContentChanges( contentHolder, newContent );
        }

        /// <summary>
        /// The attribute is looked up by its qualified name "xml:lang". A null language removes it;
        /// otherwise it is created if missing and given the language's ISO639Code.
        /// </summary>
        private static void UpdateNodeLangAttribute( RdfMetadataElement element, XmlNode node )
        {
            XmlAttribute langAttribute = node.Attributes["xml:lang"];

            if ( element.Language == null )
            {
                if ( langAttribute != null )
                {
                    node.Attributes.Remove( langAttribute );
                }
            }
            else
            {
                if ( langAttribute == null )
                {
                    langAttribute = node.OwnerDocument.CreateAttribute( "xml:lang" );
                    node.Attributes.Append( langAttribute );
                }

                // We store ISO639 code in UserData while xml:lang tag should contain RFC3066 code
                langAttribute.Value = element.Language.ISO639Code;
            }
        }

        /// <summary>
        /// Applies the new text through ReplaceText calls, one per differing run, rather than
        /// swapping the whole content.
        /// </summary>
        private static void ReplayContentChanges( ITextContentHolder contentHolder, string newContent )
        {
            // XmlDocument.Save writes the platform's line breaks; they are turned into the held
            // text's own to avoid extra diff changes.
            string newLine = contentHolder.Content.Contains( "\r\n" ) ? "\r\n" : "\n";
            newContent = newContent.Replace( "\r\n", "\n" ).Replace( "\n", newLine );

            // Both texts are compared as arrays of character codes; each item gives a run of
            // deletedA characters at StartA in the old text and insertedB characters at StartB in
            // the new text.
            Diff.Item[] differences = Diff.DiffInt( DiffCharCodes( contentHolder.Content, false ),
                                                    DiffCharCodes( newContent, false ) );

            int offsetDiff = 0;

            foreach ( Diff.Item item in differences )
            {
                string replacement = newContent.Substring( item.StartB, item.insertedB );
                // Earlier replacements shift later positions: StartA is an index in the original
                // text, so the running offset is added.
                contentHolder.ReplaceText( item.StartA + offsetDiff, item.deletedA, replacement );

                // Each item shifts later positions by insertedB minus deletedA: replacing 1
                // character with 3 at StartA 4 makes an item at StartA 10 apply at 12.
                offsetDiff -= item.deletedA;
                offsetDiff += item.insertedB;
            }
        }

        /// <summary>
        /// Maps each character to its code so the diff compares texts by character; with ignoreCase
        /// set, letters are uppercased first, though this file always passes false.
        /// </summary>
        private static int[] DiffCharCodes( string aText, bool ignoreCase )
        {
            if ( ignoreCase )
            {
                aText = aText.ToUpperInvariant();
            }

            var result = new int[ aText.Length ];

            for ( int n = 0; n < aText.Length; n++ )
            {
                result[ n ] = aText[ n ];
            }

            return result;
        }

        /// <summary>
        /// Every element in the Dublin Core namespace, at any depth, becomes one tag, in document
        /// order; the document must already be parsed.
        /// </summary>
        public static List<IMetadataElement> ExtractRdfMetaTags( XmlDocument document, string documentUrl,
                                                                 IDictionary<string, object> documentProperties )
        {
            string xmlNamespaceUri = "http://www.w3.org/XML/1998/namespace";

            var namespaceManager = new XmlNamespaceManager( document.NameTable );
            namespaceManager.AddNamespace( "rdf", RdfMetadataTagsContainer.RdfNamespaceUri );
            namespaceManager.AddNamespace( "dc", RdfMetadataTagsContainer.DublinCoreNamespaceUri );
            namespaceManager.AddNamespace( "xml", xmlNamespaceUri );

            XmlNodeList nodes = document.SelectNodes( "//dc:*", namespaceManager );

            var tags = new List<IMetadataElement>();

            foreach ( XmlNode node in nodes )
            {
                var tag = new RdfMetadataElement( documentUrl, documentProperties );
                tag.Name = node.LocalName;
                tag.OriginalNode = node;
                // The value is trimmed of surrounding whitespace and HTML-decoded, which is the
                // form UpdateRdfMetaTags compares against the node's trimmed text.
                tag.Value = WebUtility.HtmlDecode( node.InnerText.Trim() );

                // Xml language tag
                XmlAttribute langAttribute = node.Attributes[ "lang", xmlNamespaceUri ];
                // A tag without xml:lang gets a null Language, which on update removes any such
                // attribute.
                if ( langAttribute != null )
                {
                    tag.Language = Language.CreateByName( langAttribute.Value );
                }
                else
                {
                    tag.Language = null;
                }

                // Retrieve resource URL
                XmlNode descriptionNode = node.ParentNode;

                // The resource URL is the rdf:about of the element's parent; without it
                // ResourceUrl is left as the constructor set it.
                XmlNode urlNode = descriptionNode.Attributes.GetNamedItem(
                    "about", RdfMetadataTagsContainer.RdfNamespaceUri );

                if ( urlNode != null )
                {
                    tag.ResourceUrl = urlNode.Value;
                }

                tags.Add( tag );
            }

            return tags;
        }

        #region IDocumentParser Members

        /// <summary>
        /// Empty content or content that is not well-formed XML yields an empty RDF container
        /// rather than an error.
        /// </summary>
        public override MetadataTagsContainer ExtractMetaTags()
        {
            var document = new XmlDocument();
            // A null XmlResolver stops LoadXml from fetching external DTDs or entities.
            document.XmlResolver = null;

            if ( !string.IsNullOrEmpty( Document.Content ) )
            {
                try
                {
                    document.LoadXml( Document.Content );
                }
                catch ( XmlException )
                {
                    return new MetadataTagsContainer( new List<IMetadataElement>(),
                                                      MetadataTagsContainer.MetaElementsType.Rdf );
                }
            }
            else
            {
                return new MetadataTagsContainer( new List<IMetadataElement>(),
                                                  MetadataTagsContainer.MetaElementsType.Rdf );
            }

            // A document with no storage URL passes an empty string as the tags' document URL.
            var tags = ExtractRdfMetaTags(
                document,
                Document.Storage.Url != null ? Document.Storage.Url.ToString() : "",
                Document.Storage.DocumentProperties );

            return ExtractMetaTags( tags, MetadataTagsContainer.MetaElementsType.Rdf );
        }

        /// <summary>
        /// The XML text is rewritten before the base class processes the same tags.
        /// </summary>
        public override void UpdateMetaTags( IEnumerable<IMetadataElement> metaTags,
                                             IEnumerable<IMetadataElement> deletedMetaTags )
        {
            UpdateRdfMetaTags( ConvertToRdfElements( metaTags ), ConvertToRdfElements( deletedMetaTags ),
                Document.Content, Document.ContentHolder );

            base.UpdateMetaTags( metaTags, deletedMetaTags );
        }

        /// <summary>
        /// Tags already of RDF type are kept as they are; tags with no element type or "XML/RDF"
        /// are copied into new RDF tags with their value, name and language; all other tags are
        /// dropped.
        /// </summary>
        private IEnumerable<IMetadataElement> ConvertToRdfElements( IEnumerable<IMetadataElement> metaTags )
        {
            // Copying into a list makes the input enumerate once, before conversion.
            var tags = new List<IMetadataElement>( metaTags );

            List<IMetadataElement> rdfTags = tags.ConvertAll( tag =>
            {
                IMetadataElement rdfTag;

                if ( tag is RdfMetadataElement )
                {
                    rdfTag = tag;
                }
                else if ( string.IsNullOrEmpty( tag.ElementType ) ||
                          tag.ElementType == "XML/RDF" )
                {
                    rdfTag = new RdfMetadataElement( tag.DocumentUrl, tag.DocumentProperties )
                                 {
                                     Value = tag.Value,
                                     Name = tag.Name,
                                     Language = tag.Language
                                 };
                }
                else
                {
                    rdfTag = null;
                }

                return rdfTag;
            } );

            // Null marks tags of other types, which this parser does not write.
            rdfTags.RemoveAll( el => el == null );

            return rdfTags;
        }

        #endregion
    }
}
