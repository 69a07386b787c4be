/*
 * Checks how extensions map to configured document types: case and a leading dot make no
 * difference, a configured extension gets a type of its own, and an unknown one falls back to a
 * type that includes htm.
 */
using metalib.DocumentTypePlugins;
using metalib.Documents;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// Document types as the metalib section of the program's configuration registers them.
    /// </summary>
    public class DocumentTypesTests
    {
        [Fact]
        public void ExtensionFindsTheTypeOfItsPlugin()
        {
            DocumentType html = BaseDocument.GetDocumentTypeByExtension(".HTML");

            Assert.IsType<HtmlDocumentPlugin>(html.Plugin);
            Assert.Equal("HTML Document", html.DocumentTypeDescription);
            Assert.Contains("htm", html.FileExtensions);
        }

        [Fact]
        public void ConfiguredExtensionBecomesATypeOfThePlugin()
        {
            DocumentType php = BaseDocument.GetDocumentTypeByExtension("php");

            Assert.IsType<HtmlDocumentPlugin>(php.Plugin);
            // The configured extension forms a type that holds it alone, rather than being added
            // to the HTML type's list.
            Assert.Equal(new[] { "php" }, php.FileExtensions);
        }

        [Fact]
        public void UnknownExtensionFallsBackToTheDefaultExtension()
        {
            DocumentType unknown = BaseDocument.GetDocumentTypeByExtension("xyz");

            Assert.Contains("htm", unknown.FileExtensions);
        }
    }
}
