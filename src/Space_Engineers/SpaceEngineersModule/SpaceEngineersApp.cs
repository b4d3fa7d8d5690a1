/*
 * Writes the dedicated server's config file. The chosen start world name is turned into an
 * absolute folder under SteamCMDPath/Content/CustomWorlds, and then Config is serialized as XML to
 * SpaceEngineers-Dedicated.cfg in that same folder.
 */
using ModuleShared;
using System.IO;
using System.Xml.Serialization;

namespace SpaceEngineersModule
{
    public class SpaceEngineersApp : IApplicationWrapper
    {
        private readonly SpaceEngineersConfig Settings;

        public SpaceEngineersApp(SpaceEngineersConfig settings)
        {
            Settings = settings;
        }

        public string WorldsDir => Path.Combine(Settings.SpaceEngineers.SteamCMDPath, "Content", "CustomWorlds");

        public string ConfigFile => Path.Combine(Settings.SpaceEngineers.SteamCMDPath, "SpaceEngineers-Dedicated.cfg");

        public void WriteConfig()
        {
            // This must come before serializing so the file carries the path; e.g. SteamCMDPath
            // /srv and world "Empty World" give /srv/Content/CustomWorlds/Empty World.
            Settings.Config.PremadeCheckpointPath = Path.GetFullPath(Path.Combine(WorldsDir, Settings.Config.DefaultStartWorld));
            using (StreamWriter writer = new StreamWriter(ConfigFile))
            {
                new XmlSerializer(typeof(SpaceEngineersConfig.MyConfigDedicated)).Serialize(writer, Settings.Config);
            }
        }
    }
}
