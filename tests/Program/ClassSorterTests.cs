/*
 * Sorts objects with ClassSorter by a dotted property path and by a property that may be null.
 */
using System.Collections;
using System.IO;
using EldaRen.Components;
using metalib;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// Objects sorted by a property path.
    /// </summary>
    public class ClassSorterTests
    {
        [Fact]
        public void PathIsFollowedToItsEndAndANullStringComesFirst()
        {
            ArrayList files = new ArrayList { new FileInfo("/tmp/y/a/f"), new FileInfo("/tmp/x/b/f") };
            // Directory.Parent.Name yields y for the first file and x for the second, so ascending
            // order puts the second first.
            files.Sort(new ClassSorter("Directory.Parent.Name", SortDirection.Ascending));
            Assert.Equal("/tmp/x/b/f", ((FileInfo)files[0]).FullName);

            ArrayList lists = new ArrayList { new ControlledList { Name = "B" }, new ControlledList() };
            lists.Sort(new ClassSorter("Name", SortDirection.Ascending));
            // The list with no Name sorts before B.
            Assert.Null(((ControlledList)lists[0]).Name);
        }
    }
}
