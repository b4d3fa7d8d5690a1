/*
 * Tests the module against a fresh temporary server folder. One test checks that the start world
 * choices are the folders under Content/CustomWorlds. The other writes the config and reads it
 * back, both as raw XML and through XmlSerializer. xUnit builds a new instance for each test and
 * calls Dispose afterwards, so every test gets its own folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace SpaceEngineersModule.Tests
{
    public class SpaceEngineersAppTests : IDisposable
    {
        /// <summary>
        /// Created once per instance, so tests never see each other's worlds or config file.
        /// </summary>
        private readonly string ServerDir = Directory.CreateTempSubdirectory().FullName;
        private readonly SpaceEngineersConfig Settings = new SpaceEngineersConfig();

        public SpaceEngineersAppTests()
        {
            Settings.SpaceEngineers.SteamCMDPath = ServerDir;
        }

        public void Dispose()
        {
            // The recursive delete removes the config file and world folders the tests made.
            Directory.Delete(ServerDir, true);
        }

        [Fact]
        public void DefaultStartWorldChoicesAreTheServersTemplateFolders()
        {
            SpaceEngineersApp app = new SpaceEngineersApp(Settings);
            // Asserts there are no choices before the CustomWorlds folder exists.
            Assert.Empty(SpaceEngineersConfig.TemplateWorldsSelectionSource(null, app));

            Directory.CreateDirectory(Path.Combine(ServerDir, "Content", "CustomWorlds", "Star System"));
            Directory.CreateDirectory(Path.Combine(ServerDir, "Content", "CustomWorlds", "Empty World"));

            // Sorted because the order of a directory listing isn't guaranteed.
            Assert.Equal(new[] { "Empty World", "Star System" }, SpaceEngineersConfig.TemplateWorldsSelectionSource(null, app).OrderBy(n => n));
        }

        [Fact]
        public void WriteConfigWritesTheSettingsAsTheServersConfigFile()
        {
            Settings.SessionSettings.MaxPlayers = 4;
            Settings.Config.ServerName = "Test Server";
            Settings.Config.DefaultStartWorld = "Empty World";
            SpaceEngineersApp app = new SpaceEngineersApp(Settings);

            app.WriteConfig();

            string file = Path.Combine(ServerDir, "SpaceEngineers-Dedicated.cfg");
            XElement root = XDocument.Load(file).Root;
            Assert.Equal("MyConfigDedicated", root.Name.LocalName);
            // The start world name must not appear in the file; only PremadeCheckpointPath carries
            // it.
            Assert.Null(root.Element("DefaultStartWorld"));
            SpaceEngineersConfig.MyConfigDedicated read;
            using (StreamReader reader = new StreamReader(file))
            {
                read = (SpaceEngineersConfig.MyConfigDedicated)new XmlSerializer(typeof(SpaceEngineersConfig.MyConfigDedicated)).Deserialize(reader);
            }
            Assert.Equal(4, read.SessionSettings.MaxPlayers);
            Assert.Equal("Test Server", read.ServerName);
            // ServerDir is already absolute, so the expected path matches the result of
            // GetFullPath.
            Assert.Equal(Path.Combine(ServerDir, "Content", "CustomWorlds", "Empty World"), read.PremadeCheckpointPath);
        }
    }
}
