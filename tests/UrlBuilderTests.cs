using metalib;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// A document address built from its parts keeps its query.
    /// </summary>
    public class UrlBuilderTests
    {
        [Fact]
        public void QueryGivenWithThePartsIsKept()
        {
            UrlBuilder builder = new UrlBuilder("http", "example.org", 80, "/docs/a.aspx", "?id=5");

            Assert.Equal("http://example.org/docs/a.aspx?id=5", builder.ToString());
        }
    }
}
