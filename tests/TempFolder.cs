/*
 * Makes a fresh folder under the system temp folder, at EldaRen.Tests/<32 hex digits from a new
 * Guid>, gives its path, writes named text files into it, and deletes it with everything inside on
 * Dispose.
 */
using System;
using System.IO;

namespace EldaRen.Tests
{
    /// <summary>
    /// A folder of its own for a test's files, deleted afterwards.
    /// </summary>
    public sealed class TempFolder : IDisposable
    {
        public TempFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "EldaRen.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string Path { get; private set; }

        public string File(string name, string content)
        {
            string path = System.IO.Path.Combine(Path, name);
            // Overwrites a file that is already there; the path returned is inside the folder.
            System.IO.File.WriteAllText(path, content);
            return path;
        }

        public void Dispose()
        {
            // Recursive delete: every file and subfolder goes too.
            Directory.Delete(Path, true);
        }
    }
}
