// Stands in for the AMP host, which can't run here: it keeps the module's settings as a
// user's choices in AMP's settings page would set them, fills the "Default start world"
// combo, and has the module write the dedicated server's config file.
// Usage: dotnet run --project examples/SpaceEngineersHost -- <server folder> [<default start world>]
using SpaceEngineersModule;
using System;

namespace SpaceEngineersHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            SpaceEngineersConfig settings = new SpaceEngineersConfig();
            // The server folder is stored as SteamCMDPath, and both the worlds folder and the
            // config file path are derived from it. Running with no arguments throws
            // IndexOutOfRangeException here.
            settings.SpaceEngineers.SteamCMDPath = args[0];
            if (args.Length > 1)
            {
                settings.Config.DefaultStartWorld = args[1];
            }
            SpaceEngineersApp app = new SpaceEngineersApp(settings);
            // Prints the choices the combo would offer, one per line.
            foreach (string world in SpaceEngineersConfig.TemplateWorldsSelectionSource(null, app))
            {
                Console.WriteLine(world);
            }
            app.WriteConfig();
            Console.WriteLine(app.ConfigFile);
        }
    }
}
