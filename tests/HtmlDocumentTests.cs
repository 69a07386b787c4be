/*
 * Edits HTML meta tags through metalib the way the program does. A page is opened by URI, its tags
 * are extracted, changed, added or deleted with UpdateMetaTags, then saved with Save or SaveAs,
 * and the file or a reopened document is read back. The shared Page text sets the layout the
 * assertions compare against: one tag per line, indented by four spaces. One test serves the page
 * from a loopback HTTP listener to show that a remote page is read from a downloaded local copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using metalib;
using metalib.Documents;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// HTML pages opened, edited and saved through metalib, as the program does.
    /// </summary>
    public class HtmlDocumentTests
    {
        /// <summary>
        /// The description tag comes first and has no self-closing slash; keywords carries an extra
        /// lang attribute, so an untouched tag can be seen keeping its form.
        /// </summary>
        private const string Page =
            "<html>\n<head>\n    <title>T</title>\n    <meta name=\"description\" content=\"Old text\">\n    <meta name=\"keywords\" lang=\"en\" content=\"a, b\">\n</head>\n<body>x</body>\n</html>\n";

        [Fact]
        public void MetaTagChangedAndSavedReadsBackFromTheFile()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = folder.File("page.htm", Page);
                BaseDocument document = BaseDocument.Open(new Uri(path));
                MetadataTagsContainer tags = document.Parser.ExtractMetaTags();

                Assert.Equal(MetadataTagsContainer.MetaElementsType.Html, tags.ElementsType);
                HtmlMetaElement description = tags.Elements.Cast<HtmlMetaElement>().Single(el => el.Name == "description");
                Assert.Equal("Old text", description.Content);

                description.Content = "New & better";
                document.Parser.UpdateMetaTags(tags.Elements, new IMetadataElement[0]);
                document.Save();

                string saved = File.ReadAllText(path);
                // The changed tag is rewritten in self-closing form with the ampersand escaped,
                // while the untouched keywords line stays exactly as written.
                Assert.Contains("<meta name=\"description\" content=\"New &amp; better\" />", saved);
                Assert.Contains("<meta name=\"keywords\" lang=\"en\" content=\"a, b\">", saved);
                HtmlMetaElement reread = (HtmlMetaElement)BaseDocument.Open(new Uri(path)).Parser.ExtractMetaTags().Elements.First();
                // Reading back unescapes the entity again; the first element is the description
                // because tags are listed in file order.
                Assert.Equal("New & better", reread.Content);
            }
        }

        [Fact]
        public void PageOverHttpIsReadFromItsDownloadedCopy()
        {
            // Binding port 0 gets a free port from the system; the probe is stopped so the HTTP
            // listener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                // Serves exactly one request, answering with the page whatever path is asked for.
                server.BeginGetContext(request =>
                {
                    HttpListenerResponse response = server.EndGetContext(request).Response;
                    byte[] page = Encoding.UTF8.GetBytes(Page);
                    response.OutputStream.Write(page, 0, page.Length);
                    response.Close();
                }, null);

                BaseDocument document = BaseDocument.Open(new Uri(url + "page.htm"));

                // The download is kept as a local file whose text equals the served page.
                Assert.Equal(Page, File.ReadAllText(document.Storage.LocalCopyPath));
                Assert.Equal("Old text", document.Parser.ExtractMetaTags().Elements.First().Value);
            }
        }

        [Fact]
        public void NewTagGoesIntoTheHeadAndDeletedTagLeavesWithItsLine()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = folder.File("page.html", Page);
                BaseDocument document = BaseDocument.Open(new Uri(path));
                var elements = document.Parser.ExtractMetaTags().Elements;
                HtmlMetaElement added = new HtmlMetaElement(document.Storage.Url.ToString()) { Name = "author", Content = "Ann" };

                // elements[0] is description and elements[1] is keywords, in file order; the new
                // tag goes in the kept list and description goes in the deleted one.
                document.Parser.UpdateMetaTags(new IMetadataElement[] { elements[1], added }, new[] { elements[0] });
                document.Save();

                // The deleted tag goes with its indent and newline, and the new tag gets the same
                // indent on its own line just before the closing head tag.
                Assert.Equal(Page.Replace("    <meta name=\"description\" content=\"Old text\">\n", "")
                    .Replace("</head>", "    <meta name=\"author\" content=\"Ann\" />\n</head>"), File.ReadAllText(path));
            }
        }

        [Fact]
        public void NewEmptyDocumentIsSavedAsAFile()
        {
            using (TempFolder folder = new TempFolder())
            {
                BaseDocument document = BaseDocument.CreateEmptyDocument(BaseDocument.GetDocumentTypeByExtension("htm"));
                Assert.StartsWith("new://", document.Storage.Url.AbsoluteUri);
                Assert.Empty(document.Parser.ExtractMetaTags().Elements);
                Assert.Throws<InvalidOperationException>(() => document.Save());

                document.Parser.UpdateMetaTags(new[] { new HtmlMetaElement(document.Storage.Url.ToString()) { Name = "title", Content = "Fresh" } }, new IMetadataElement[0]);
                string path = Path.Combine(folder.Path, "fresh.htm");
                // SaveAs returns a document for the new file, of the HTML kind, and that document
                // is read back here.
                BaseDocument saved = document.SaveAs(new Uri(path));

                Assert.IsType<HtmlDocument>(saved);
                Assert.Equal("Fresh", saved.Parser.ExtractMetaTags().Elements.Single().Value);
            }
        }
    }
}
