using System.IO;
using metalib.Settings;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// A project's record: its full path and the file it is saved to.
    /// </summary>
    public class ProjectRecordTests
    {
        [Fact]
        public void FullPathJoinsTheFilePathAndTheName()
        {
            ProjectRecord record = new ProjectRecord { ProjectName = "site", FilePath = @"C:\Proj\" };

            Assert.Equal(@"C:\Proj\site", record.ProjectNameFullPath);
        }

        [Fact]
        public void ARecordThatCannotBeWrittenTellsTheCaller()
        {
            // No userconfig.xml lies beside the tests, so the project folder is unknown.
            Assert.Throws<FileNotFoundException>(() => new ProjectRecord().WriteProjectRecord("site", @"C:\Site\", "http://example.org/"));
        }
    }
}
