using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace EldaRen.Tests
{
    /// <summary>
    /// Starts the local stand-in of the metadata server (stubs/MetadataServer/start), unless it
    /// already runs, and points the program's default server at it; the program asks it for
    /// element sets as its main window opens.
    /// </summary>
    public class MetadataServerFixture
    {
        public MetadataServerFixture()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(directory, "EldaRen.sln")))
            {
                directory = Path.GetDirectoryName(directory);
            }
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(directory, "stubs", "MetadataServer", "start"));
            start.UseShellExecute = false;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
            }
            // The program's app.config points the default server at the stand-in; under Mono the
            // test host does not read application settings from it, so the same value is set here,
            // and marked upgraded so that Main's settings upgrade does not reload the defaults.
            EldaRen.Properties.Settings.Default["DefaultCollaborationServerUrl"] = "http://127.0.0.1:8087/";
            EldaRen.Properties.Settings.Default.SettingsUpgraded = true;
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<MetadataServerFixture>
    {
    }
}
