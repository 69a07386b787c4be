/*
 * Converts a server element set into a local MetadataElementSet and writes a set's settings to
 * XML, checking that the name of a controlled list and the name of the set survive.
 */
using System;
using System.IO;
using System.Linq;
using metalib;
using metalib.MetadataServer;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// An element set taken from the metadata server and kept in a file.
    /// </summary>
    public class MetadataElementSetTests
    {
        [Fact]
        public void ServerSetKeepsTheNamesOfItsControlledLists()
        {
            ServerMetadataElementSet serverSet = new ServerMetadataElementSet
            {
                Name = "Basic", Language = new metalib.MetadataServer.Language { Name = "English", ISO639Code = "en" },
                Elements = new[] { new ServerMetadataElement { Name = "language", ElementType = new ServerElementType { DisplayName = "HTML" }, ControlledList = new ServerControlledList { ID = 2, Name = "Languages", Items = new[] { "en", "de" } } } },
            };

            // Only the list's name is checked, and it has to come over from the server list.
            MetadataElementSet set = MetadataElementSet.FromServerElementSet(serverSet, Guid.NewGuid());

            Assert.Equal("Languages", set.Elements.Single().ControlledList.Name);
        }

        [Fact]
        public void SettingsObjectIsSavedAsXml()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = Path.Combine(folder.Path, "settings.xml");
                MetadataElementSet set = new MetadataElementSet { Name = "Basic [English]" };

                // The set is both the object called and the settings passed, and its name lands in
                // a plain Name element.
                set.SaveCollabServerSettings(path, set);

                Assert.Contains("<Name>Basic [English]</Name>", File.ReadAllText(path));
            }
        }
    }
}
