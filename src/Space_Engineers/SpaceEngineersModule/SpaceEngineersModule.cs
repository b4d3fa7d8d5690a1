/*
 * Defines the settings model for a dedicated game server module. The model is a SettingStore whose
 * sections hold module options, the dedicated-server configuration (MyConfigDedicated) and its
 * nested gameplay session settings. XmlSerializer attributes map MyConfigDedicated and
 * SessionSettingsStore field by field onto XML elements, with root names MyConfigDedicated and
 * SessionSettings. WebSetting, ProvisionSetting, RelatedSetting and selection-source attributes
 * attach labels, descriptions, port provisioning and choice lists to the same fields. The
 * constructor makes the top-level SessionSettings field point at the very object nested in Config,
 * so an edit made through either path changes the same instance. TemplateWorldsSelectionSource
 * supplies the choices for DefaultStartWorld by listing the subdirectory names in the
 * application's worlds folder.
 */
using ModuleShared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace SpaceEngineersModule
{
    /// <summary>
    /// Root setting store for the module. It holds three public sections: SpaceEngineers for
    /// module-level options, Config for the dedicated-server XML, and SessionSettings as a second
    /// path to Config's gameplay settings.
    /// </summary>
    public class SpaceEngineersConfig : SettingStore
    {

        /// <summary>
        /// Selection source named through nameof on DefaultStartWorld's StringSelectionSource
        /// attribute. It returns the name of each immediate subdirectory of the worlds folder. Each
        /// name is just the folder name, not a full path, so a folder such as
        /// "&lt;worlds&gt;/Alpha" yields "Alpha".
        /// </summary>
        public static IEnumerable<string> TemplateWorldsSelectionSource(object context, IApplicationWrapper app)
        {
            // The app argument must be a SpaceEngineersApp: any other wrapper type makes this cast
            // throw InvalidCastException. A null app passes the cast and then fails when WorldsDir
            // is read.
            DirectoryInfo dir = new DirectoryInfo(((SpaceEngineersApp)app).WorldsDir);
            // Checked first because DirectoryInfo.GetDirectories throws DirectoryNotFoundException
            // for a folder that does not exist.
            if (!dir.Exists)
            {
                // A missing worlds folder yields an empty sequence, so the caller gets no template
                // names rather than an exception.
                return Enumerable.Empty<string>();
            }
            // GetDirectories runs right away when this line executes. The projection to Name only
            // happens as the caller enumerates the result. Files in the folder are not listed,
            // only directories.
            return from d in dir.GetDirectories() select d.Name;
        }

        /// <summary>
        /// Module-level options that sit outside the dedicated-server XML, such as the SteamCMD
        /// path.
        /// </summary>
        public SpaceEngineersSettings SpaceEngineers = new SpaceEngineersSettings();

        /// <summary>
        /// Dedicated-server configuration. It is created by its field initializer, which runs
        /// before the constructor body, so Config is already non-null when the constructor reads
        /// Config.SessionSettings.
        /// </summary>
        public MyConfigDedicated Config = new MyConfigDedicated();
        /// <summary>
        /// Set only in the constructor, to the same object as Config.SessionSettings. If Config or
        /// Config.SessionSettings is replaced later with a new object, this field keeps pointing at
        /// the old one and the two paths no longer match.
        /// </summary>
        public SessionSettingsStore SessionSettings;

        public SpaceEngineersConfig()
        {
            // Copies the reference, not the values: SessionSettingsStore is a class, so both
            // fields share one instance right after construction.
            SessionSettings = Config.SessionSettings;
        }

        /// <summary>
        /// Without XmlEnum attributes, XmlSerializer writes the member name itself ("Survival" or
        /// "Creative") as the element text. Reading any other text fails deserialization.
        /// </summary>
        [Serializable]
        public enum GameModeEnum
        {
            Survival,
            Creative
        }

        /// <summary>
        /// The XML text is the member name, such as SAFE or CATACLYSM_UNREAL. The EnumDisplayName
        /// values are only the labels shown for each member. So renaming a member changes the XML,
        /// while changing its display name does not.
        /// </summary>
        [Serializable]
        public enum EnviromentHostilityEnum
        {
            [EnumDisplayName("Safe")]
            SAFE,
            [EnumDisplayName("Normal")]
            NORMAL,
            [EnumDisplayName("Cataclysmic")]
            CATACLYSM,
            [EnumDisplayName("UNREAL CATACLYSM")]
            CATACLYSM_UNREAL
        };

        /// <summary>
        /// Same pattern as the other enums: the member names are what XmlSerializer reads and
        /// writes, and EnumDisplayName gives the readable label for each member.
        /// </summary>
        [Serializable]
        public enum ScenarioEnum
        {
            [EnumDisplayName("Easy Start 1")]
            EasyStart1,
            [EnumDisplayName("Easy Start 2")]
            EasyStart2,
            [EnumDisplayName("Survival")]
            Survival,
            [EnumDisplayName("Crashed Red Ship")]
            CrashedRedShip,
            [EnumDisplayName("Two Platforms")]
            TwoPlatforms,
            [EnumDisplayName("Asteroids")]
            Asteroids,
            [EnumDisplayName("Empty World")]
            EmptyWorld
        };

        /// <summary>
        /// Options for the module itself rather than for the game's own config file.
        /// </summary>
        public class SpaceEngineersSettings : SettingSectionStore
        {
            /// <summary>
            /// Relative path, so it resolves against the process's current working directory
            /// wherever it is used.
            /// </summary>
            public string SteamCMDPath = "./spaceengineers/";
            public bool UseTorch = false;
        }

        [Serializable]
        [XmlRoot(ElementName = "SessionSettings"), Description("Gameplay Settings")]
        public class SessionSettingsStore : SettingSectionStore
        {
            /// <summary>
            /// The multipliers default to 1, so a new config leaves these rates unscaled until the
            /// user changes them.
            /// </summary>
            [XmlElement(ElementName = "InventorySizeMultiplier"), WebSetting("Inventory Size Multiplier", "How many times bigger should a players inventory be?")]
            public float InventorySizeMultiplier = 1;
            [XmlElement(ElementName = "AssemblerSpeedMultiplier"), WebSetting("Assembler Speed Multiplier", "How many times faster should Assemblers be?")]
            public float AssemblerSpeedMultiplier = 1;
            [XmlElement(ElementName = "AssemblerEfficiencyMultiplier"), WebSetting("Assembler Efficiency Multiplier", "How many times efficient should Assemblers be?")]
            public float AssemblerEfficiencyMultiplier = 1;
            [XmlElement(ElementName = "RefinerySpeedMultiplier"), WebSetting("Refinery Speed Multiplier", "How many times efficient should Refinerys be?")]
            public float RefinerySpeedMultiplier = 1;
            /// <summary>
            /// Kept as a free string with no WebSetting attribute. It is still written to and read
            /// from XML, with "PUBLIC" as its default.
            /// </summary>
            [XmlElement(ElementName = "OnlineMode")]
            public string OnlineMode = "PUBLIC";
            /// <summary>
            /// The WebSetting attribute carries the label and, where given, a description. Some
            /// fields later in this class pass only a label.
            /// </summary>
            [XmlElement(ElementName = "MaxPlayers"), WebSetting("Max players", "How many players should be allowed on the server?")]
            public int MaxPlayers = 12;
            [XmlElement(ElementName = "MaxFloatingObjects"), WebSetting("Max Floating Objects", "How much stuff should float in space?")]
            public int MaxFloatingObjects = 256;
            [XmlElement(ElementName = "AutoHealing"), WebSetting("Auto healing", "Should players automatically regenerate health?")]
            public bool AutoHealing = true;
            [XmlElement(ElementName = "WeaponsEnabled"), WebSetting("Weapons Enabled", "Are weapons enabled?")]
            public bool WeaponsEnabled = true;
            [XmlElement(ElementName = "WeatherSystem"), WebSetting("Weather System")]
            public bool WeatherSystem = true;
            [XmlElement(ElementName = "ShowPlayerNamesOnHud"), WebSetting("Player Names on the HUD", "Should player names appear on the HUD?")]
            public bool ShowPlayerNamesOnHud = true;
            [XmlElement(ElementName = "ThrusterDamage"), WebSetting("Thruster Damage", "Should Thrusters damage blocks?")]
            public bool ThrusterDamage = true;
            [XmlElement(ElementName = "CargoShipsEnabled"), WebSetting("Cargo Ships Enabled", "Should cargo ships spawn?")]
            public bool CargoShipsEnabled = true;
            [XmlElement(ElementName = "RespawnShipDelete"), WebSetting("Only 1 respawn ship", "If a player spawns a respawn ship, it will despawn when they get another one or disconnect")]
            public bool RespawnShipDelete = true;
            [XmlElement(ElementName = "WelderSpeedMultiplier"), WebSetting("Welder Speed Multiplier", "How fast should the welder be?")]
            public float WelderSpeedMultiplier = 1;
            [XmlElement(ElementName = "GrinderSpeedMultiplier"), WebSetting("Grinder Speed Multiplier", "How fast should the grinder be?")]
            public float GrinderSpeedMultiplier = 1;
            /// <summary>
            /// A default below 1, unlike the other speed multipliers, which all start at 1.
            /// </summary>
            [XmlElement(ElementName = "HackSpeedMultiplier"), WebSetting("Hack Speed Multiplier", "Speed of hacking")]
            public float HackSpeedMultiplier = 0.33f;
            /// <summary>
            /// Stored as a whole number of minutes. The default of 5 means an autosave every five
            /// minutes.
            /// </summary>
            [XmlElement(ElementName = "AutoSaveInMinutes"), WebSetting("Autosave time", "How often should the game wait in minutes before autosaving?")]
            public int AutoSaveInMinutes = 5;
            [XmlElement(ElementName = "SpawnShipTimeMultiplier"), WebSetting("Spawn Ship Time Multiplier", "How fast should ships be spawned?")]
            public float SpawnShipTimeMultiplier = 1;
            [XmlElement(ElementName = "DestructibleBlocks"), WebSetting("Destructible Blocks", "Are blocks able to be destroyed?")]
            public bool DestructibleBlocks = true;
            [XmlElement(ElementName = "EnableIngameScripts"), WebSetting("In-game Scripting", "Should players be able to use the in-game scripting tools")]
            public bool EnableIngameScripts = true;
            [XmlElement(ElementName = "ViewDistance"), WebSetting("View Distance", "How far can you see?")]
            public int ViewDistance = 20000;
            [XmlElement(ElementName = "EnableToolShake"), WebSetting("Tool Shaking", "Should the tool shake when being used?")]
            public bool EnableToolShake = true;
            /// <summary>
            /// No WebSetting attribute, so it only travels through the XML. A new config writes 1
            /// here.
            /// </summary>
            [XmlElement(ElementName = "VoxelGeneratorVersion")]
            public int VoxelGeneratorVersion = 1;
            [XmlElement(ElementName = "EnableOxygen"), WebSetting("Enable Oxygen", "Oxygen? You know that stuff you breath")]
            public bool EnableOxygen = true;
            /// <summary>
            /// Has no initializer, so a new store gets the first member, Survival, because enums
            /// default to value 0.
            /// </summary>
            [XmlElement(ElementName = "GameMode"), WebSetting("Game Mode", "Specify whether you want a survival or creative mode server.")]
            public GameModeEnum GameMode;
            /// <summary>
            /// Likewise defaults to SAFE, the first member of EnviromentHostilityEnum.
            /// </summary>
            [XmlElement(ElementName = "EnvironmentHostility"), WebSetting("Environment Hostility", "What should the environment be like?")]
            public EnviromentHostilityEnum EnvironmentHostility;
            /// <summary>
            /// From here on many fields have no initializer, so they start as false (bool) or 0
            /// (int and float). XmlSerializer always writes value-type fields, so a new config puts
            /// false or 0 into the XML for each of them.
            /// </summary>
            [XmlElement(ElementName = "EnableCopyPaste"), WebSetting("Enable Copy and Paste", "Can players copy and paste stuff (Creative only)")]
            public bool EnableCopyPaste;
            [XmlElement(ElementName = "SimplifiedSimulation"), WebSetting("Simplified Simulation")]
            public bool SimplifiedSimulation;
            [XmlElement(ElementName = "EnableSpectator"), WebSetting("Spectator Mode", "Should people be able to spectate")]
            public bool EnableSpectator;
            /// <summary>
            /// Starts at 0 because no initializer is given.
            /// </summary>
            [XmlElement(ElementName = "WorldSizeKm"), WebSetting("World Size", "How big should the world be?")]
            public int WorldSizeKm;
            [XmlElement(ElementName = "ResetOwnership"), WebSetting("Reset Ownership", "Reset ownership on death if there isn't a player/shared medical room")]
            public bool ResetOwnership;
            [XmlElement(ElementName = "RealisticSound"), WebSetting("Realistic Sound", "Should players hear all sounds or just sounds that are generated on his/her body or cockpit/ship")]
            public bool RealisticSound;
            [XmlElement(ElementName = "PermanentDeath"), WebSetting("Permadeath", "Whether or not death should be permanent, resetting your inventory and status if you rejoin")]
            public bool PermanentDeath;
            /// <summary>
            /// The three limits below are floats with no initializer, so each starts at 0.0.
            /// </summary>
            [XmlElement(ElementName = "MaxGridSize"), WebSetting("Max Grid Size")]
            public float MaxGridSize;
            [XmlElement(ElementName = "MaxBlocksPerPlayer"), WebSetting("Max Blocks Per Player")]
            public float MaxBlocksPerPlayer;
            [XmlElement(ElementName = "MaxFactionsCount"), WebSetting("Max Factions Count")]
            public float MaxFactionsCount;
            /// <summary>
            /// Starts false because no initializer is given, so a new config writes false here
            /// until a user changes it.
            /// </summary>
            [XmlElement(ElementName = "EnableSaving"), WebSetting("Enable Saving")]
            public bool EnableSaving;
            [XmlElement(ElementName = "InfiniteAmmo"), WebSetting("Infinite Ammo")]
            public bool InfiniteAmmo;
            [XmlElement(ElementName = "EnableContainerDrops"), WebSetting("Enable Container Drops")]
            public bool EnableContainerDrops;
            /// <summary>
            /// Defaults to 0 like the other uninitialized ints.
            /// </summary>
            [XmlElement(ElementName = "ProceduralSeed"), WebSetting("Procedural Seed")]
            public int ProceduralSeed;
            [XmlElement(ElementName = "EnableEncounters"), WebSetting("Enable Encounters")]
            public bool EnableEncounters;
            [XmlElement(ElementName = "StationVoxelSupport"), WebSetting("Station Voxel Support")]
            public bool StationVoxelSupport;
            [XmlElement(ElementName = "ScenarioEditMode"), WebSetting("Scenario Edit Mode")]
            public bool ScenarioEditMode;
            [XmlElement(ElementName = "Scenario"), WebSetting("Scenario")]
            public bool Scenario;
            [XmlElement(ElementName = "CanJoinRunning"), WebSetting("Can Join Running")]
            public bool CanJoinRunning;
            [XmlElement(ElementName = "StartInRespawnScreen"), WebSetting("Start In Respawn Screen")]
            public bool StartInRespawnScreen;
            [XmlElement(ElementName = "EnableDrones"), WebSetting("Enable Drones")]
            public bool EnableDrones;
            [XmlElement(ElementName = "EnableWolfs"), WebSetting("Enable Wolfs")]
            public bool EnableWolfs;
            [XmlElement(ElementName = "EnableSpiders"), WebSetting("Enable Spiders")]
            public bool EnableSpiders;
            [XmlElement(ElementName = "EnableStructuralSimulation"), WebSetting("Enable Structural Simulation")]
            public bool EnableStructuralSimulation;
            [XmlElement(ElementName = "EnableScripterRole"), WebSetting("Enable Scripter Role")]
            public bool EnableScripterRole;
            [XmlElement(ElementName = "EnableSelectivePhysicsUpdates"), WebSetting("Enable Selective Physics Updates")]
            public bool EnableSelectivePhysicsUpdates;
            [XmlElement(ElementName = "EnableTurretsFriendlyFire"), WebSetting("Enable Turrets Friendly Fire")]
            public bool EnableTurretsFriendlyFire;
            [XmlElement(ElementName = "EnableSubgridDamage"), WebSetting("Enable Subgrid Damage")]
            public bool EnableSubgridDamage;
            [XmlElement(ElementName = "ExperimentalMode"), WebSetting("Experimental Mode")]
            public bool ExperimentalMode;
            [XmlElement(ElementName = "FamilySharing"), WebSetting("Family Sharing")]
            public bool FamilySharing;
            /// <summary>
            /// The field and element names are used exactly as spelled. Element names must match
            /// the XML the server reads, so they should not be "corrected" on one side only.
            /// </summary>
            [XmlElement(ElementName = "RemoveOldIdentitiesH"), WebSetting("Remove Old Identities H")]
            public float RemoveOldIdentitiesH;
            /// <summary>
            /// The misspelling in ElementName is part of the XML mapping. The C# field name and the
            /// WebSetting label carry the same spelling.
            /// </summary>
            [XmlElement(ElementName = "AFKTimeountMin"), WebSetting("AFK Timeount Min")]
            public float AFKTimeountMin;
            [XmlElement(ElementName = "OptimalGridCount"), WebSetting("Optimal Grid Count")]
            public float OptimalGridCount;
            [XmlElement(ElementName = "PlayerInactivityThreshold"), WebSetting("Player Inactivity Threshold")]
            public float PlayerInactivityThreshold;
            [XmlElement(ElementName = "EnableResearch"), WebSetting("Enable Research")]
            public bool EnableResearch;
            [XmlElement(ElementName = "EnableGoodBotHints"), WebSetting("Enable Good Bot Hints")]
            public bool EnableGoodBotHints;
            [XmlElement(ElementName = "EnableAutorespawn"), WebSetting("Enable Autorespawn")]
            public bool EnableAutorespawn;
            [XmlElement(ElementName = "EnableBountyContracts"), WebSetting("Enable Bounty Contracts")]
            public bool EnableBountyContracts;
            [XmlElement(ElementName = "EnableSupergridding"), WebSetting("Enable Supergridding")]
            public bool EnableSupergridding;
            [XmlElement(ElementName = "EnableEconomy"), WebSetting("Enable Economy")]
            public bool EnableEconomy;
            [XmlElement(ElementName = "UseConsolePCU"), WebSetting("Use Console PCU")]
            public bool UseConsolePCU;
            [XmlElement(ElementName = "OffensiveWordsFiltering"), WebSetting("Offensive Words Filtering")]
            public bool OffensiveWordsFiltering;
            [XmlElement(ElementName = "EnableMatchComponent"), WebSetting("Enable Match Component")]
            public bool EnableMatchComponent;
            /// <summary>
            /// All three match durations are ints that default to 0.
            /// </summary>
            [XmlElement(ElementName = "PreMatchDuration"), WebSetting("Pre Match Duration")]
            public int PreMatchDuration;
            [XmlElement(ElementName = "MatchDuration"), WebSetting("Match Duration")]
            public int MatchDuration;
            [XmlElement(ElementName = "PostMatchDuration"), WebSetting("Post Match Duration")]
            public int PostMatchDuration;
            [XmlElement(ElementName = "EnableTeamBalancing"), WebSetting("Enable Team Balancing")]
            public bool EnableTeamBalancing;
            [XmlElement(ElementName = "EnableGamepadAimAssist"), WebSetting("Enable Gamepad Aim Assist")]
            public bool EnableGamepadAimAssist;
            [XmlElement(ElementName = "EnableFactionPlayerNames"), WebSetting("Enable Faction Player Names")]
            public bool EnableFactionPlayerNames;
            /// <summary>
            /// From here on most fields have explicit defaults again, so a new config writes these
            /// values instead of false or 0.
            /// </summary>
            [XmlElement(ElementName = "BlocksInventorySizeMultiplier"), WebSetting("Blocks Inventory Size Multiplier")]
            public float BlocksInventorySizeMultiplier = 10;
            [XmlElement(ElementName = "MaxBackupSaves"), WebSetting("Max Backup Saves")]
            public float MaxBackupSaves = 250;
            [XmlElement(ElementName = "TotalPCU"), WebSetting("Total PCU")]
            public float TotalPCU = 100000;
            [XmlElement(ElementName = "PiratePCU"), WebSetting("Pirate PCU")]
            public float PiratePCU = 50000;
            /// <summary>
            /// A plain string rather than an enum, so XmlSerializer accepts any text here, and the
            /// default is "NONE".
            /// </summary>
            [XmlElement(ElementName = "BlockLimitsEnabled"), WebSetting("Block Limits Enabled")]
            public string BlockLimitsEnabled = "NONE";
            [XmlElement(ElementName = "EnableRemoteBlockRemoval"), WebSetting("Enable Remote Block Removal")]
            public bool EnableRemoteBlockRemoval = true;
            [XmlElement(ElementName = "ProceduralDensity"), WebSetting("Procedural Density")]
            public float ProceduralDensity = 0.4f;
            [XmlElement(ElementName = "EnableOxygenPressurization"), WebSetting("Enable Oxygen Pressurization")]
            public bool EnableOxygenPressurization = true;
            [XmlElement(ElementName = "EnablePcuTrading"), WebSetting("Enable PCU Trading")]
            public bool EnablePcuTrading = true;
            [XmlElement(ElementName = "Enable3rdPersonView"), WebSetting("Enable3rd Person View")]
            public bool Enable3rdPersonView = true;
            [XmlElement(ElementName = "EnableConvertToStation"), WebSetting("Enable Convert To Station")]
            public bool EnableConvertToStation = true;
            [XmlElement(ElementName = "EnableSunRotation"), WebSetting("Enable Sun Rotation")]
            public bool EnableSunRotation = true;
            [XmlElement(ElementName = "EnableRespawnShips"), WebSetting("Enable Respawn Ships")]
            public bool EnableRespawnShips = true;
            [XmlElement(ElementName = "PhysicsIterations"), WebSetting("Physics Iterations")]
            public float PhysicsIterations = 6;
            /// <summary>
            /// Declared as a float, so XmlSerializer writes the value in invariant-culture float
            /// form.
            /// </summary>
            [XmlElement(ElementName = "SunRotationIntervalMinutes"), WebSetting("Sun Rotation Interval Minutes")]
            public float SunRotationIntervalMinutes = 119.99999f;
            [XmlElement(ElementName = "EnableJetpack"), WebSetting("Enable Jetpack")]
            public bool EnableJetpack = true;
            [XmlElement(ElementName = "SpawnWithTools"), WebSetting("Spawn With Tools")]
            public bool SpawnWithTools = true;
            [XmlElement(ElementName = "EnableVoxelDestruction"), WebSetting("Enable Voxel Destruction")]
            public bool EnableVoxelDestruction = true;
            [XmlElement(ElementName = "MaxDrones"), WebSetting("Max Drones")]
            public float MaxDrones = 5;
            [XmlElement(ElementName = "FloraDensityMultiplier"), WebSetting("Flora Density Multiplier")]
            public float FloraDensityMultiplier = 1;
            [XmlElement(ElementName = "MaxActiveFracturePieces"), WebSetting("Max Active Fracture Pieces")]
            public float MaxActiveFracturePieces = 50;
            /// <summary>
            /// With the defaults, the minimum (15) stays below the maximum (20). Nothing in this
            /// class checks that order when a user edits either value.
            /// </summary>
            [XmlElement(ElementName = "MinDropContainerRespawnTime"), WebSetting("Min Drop Container Respawn Time")]
            public float MinDropContainerRespawnTime = 15;
            [XmlElement(ElementName = "MaxDropContainerRespawnTime"), WebSetting("Max Drop Container Respawn Time")]
            public float MaxDropContainerRespawnTime = 20;
            [XmlElement(ElementName = "SyncDistance"), WebSetting("Sync Distance")]
            public float SyncDistance = 3000;
            [XmlElement(ElementName = "AdaptiveSimulationQuality"), WebSetting("Adaptive Simulation Quality")]
            public bool AdaptiveSimulationQuality = true;
            [XmlElement(ElementName = "EnableVoxelHand"), WebSetting("Enable Voxel Hand")]
            public bool EnableVoxelHand = true;
            [XmlElement(ElementName = "TrashRemovalEnabled"), WebSetting("Trash Removal Enabled")]
            public bool TrashRemovalEnabled = true;
            [XmlElement(ElementName = "StopGridsPeriodMin"), WebSetting("Stop Grids Period Min")]
            public float StopGridsPeriodMin = 30;
            [XmlElement(ElementName = "TrashFlagsValue"), WebSetting("Trash Flags Value")]
            public float TrashFlagsValue = 7706;
            [XmlElement(ElementName = "BlockCountThreshold"), WebSetting("Block Count Threshold")]
            public float BlockCountThreshold = 5;
            [XmlElement(ElementName = "PlayerDistanceThreshold"), WebSetting("Player Distance Threshold")]
            public float PlayerDistanceThreshold = 1000;
            [XmlElement(ElementName = "PlayerCharacterRemovalThreshold"), WebSetting("Player Character Removal Threshold")]
            public float PlayerCharacterRemovalThreshold = 15;
            [XmlElement(ElementName = "VoxelTrashRemovalEnabled"), WebSetting("Voxel Trash Removal Enabled")]
            public bool VoxelTrashRemovalEnabled = true;
            [XmlElement(ElementName = "VoxelPlayerDistanceThreshold"), WebSetting("Voxel Player Distance Threshold")]
            public float VoxelPlayerDistanceThreshold = 5000;
            [XmlElement(ElementName = "VoxelGridDistanceThreshold"), WebSetting("Voxel Grid Distance Threshold")]
            public float VoxelGridDistanceThreshold = 5000;
            [XmlElement(ElementName = "VoxelAgeThreshold"), WebSetting("Voxel Age Threshold")]
            public float VoxelAgeThreshold = 600;
            [XmlElement(ElementName = "OptimalSpawnDistance"), WebSetting("Optimal Spawn Distance")]
            public float OptimalSpawnDistance = 16000;
            [XmlElement(ElementName = "DepositsCountCoefficient"), WebSetting("Deposits Count Coefficient")]
            public float DepositsCountCoefficient = 1.125f;
            [XmlElement(ElementName = "DepositSizeDenominator"), WebSetting("Deposit Size Denominator")]
            public float DepositSizeDenominator = 75;
            [XmlElement(ElementName = "HarvestRatioMultiplier"), WebSetting("Harvest Ratio Multiplier")]
            public float HarvestRatioMultiplier = 0.85f;
            [XmlElement(ElementName = "TradeFactionsCount"), WebSetting("Trade Factions Count")]
            public float TradeFactionsCount = 12;
            /// <summary>
            /// These three are doubles, unlike the float thresholds above. By default the inner
            /// radius and the outer start both equal 10000000, and the outer end is 30000000.
            /// </summary>
            [XmlElement(ElementName = "StationsDistanceInnerRadius"), WebSetting("Stations Distance Inner Radius")]
            public double StationsDistanceInnerRadius = 10000000;
            [XmlElement(ElementName = "StationsDistanceOuterRadiusStart"), WebSetting("Stations Distance Outer Radius Start")]
            public double StationsDistanceOuterRadiusStart = 10000000;
            [XmlElement(ElementName = "StationsDistanceOuterRadiusEnd"), WebSetting("Stations Distance Outer Radius End")]
            public double StationsDistanceOuterRadiusEnd = 30000000;
            [XmlElement(ElementName = "EconomyTickInSeconds"), WebSetting("Economy Tick In Seconds")]
            public float EconomyTickInSeconds = 1200;
            [XmlElement(ElementName = "PredefinedAsteroids"), WebSetting("Predefined Asteroids")]
            public bool PredefinedAsteroids = true;
            /// <summary>
            /// Integer cap with a default of 99.
            /// </summary>
            [XmlElement(ElementName = "MaxPlanets"), WebSetting("Max Planets")]
            public int MaxPlanets = 99;
            [XmlElement(ElementName = "AdjustableMaxVehicleSpeed"), WebSetting("Adjustable Max Vehicle Speed")]
            public bool AdjustableMaxVehicleSpeed = true;
            [XmlElement(ElementName = "EnableFriendlyFire"), WebSetting("Enable Friendly Fire")]
            public bool EnableFriendlyFire = true;
            /// <summary>
            /// Declared as an int, so unlike the float multipliers above it cannot hold fractional
            /// values such as 1.5.
            /// </summary>
            [XmlElement(ElementName = "CharacterSpeedMultiplier"), WebSetting("Character Speed Multiplier")]
            public int CharacterSpeedMultiplier = 1;
            [XmlElement(ElementName = "EnableRecoil"), WebSetting("Enable Recoil")]
            public bool EnableRecoil = true;
            [XmlElement(ElementName = "EnvironmentDamageMultiplier"), WebSetting("Environment Damage Multiplier")]
            public int EnvironmentDamageMultiplier = 1;
            /// <summary>
            /// Int default of 5. This field closes the session settings block.
            /// </summary>
            [XmlElement(ElementName = "BackpackDespawnTimer"), WebSetting("Backpack Despawn Timer")]
            public int BackpackDespawnTimer = 5;
        }

        [System.Serializable]
        [XmlRoot(ElementName = "MyConfigDedicated"), Description("Server configuration")]
        public class MyConfigDedicated : SettingSectionStore
        {
            [XmlElement(ElementName = "RemoteApiEnabled"), WebSetting("API Enabled", "Whether or note the remote API should be enabled.")]
            public bool RemoteApiEnabled;
            /// <summary>
            /// A list of strings, even though each item is written as an unsignedLong element. The
            /// content is not checked to be numeric here. Like Banned, it has no initializer, so it
            /// is null until assigned or filled by deserialization.
            /// </summary>
            [XmlArray("Administrators"), XmlArrayItem("unsignedLong"), WebSetting("Administrators", "IDs users that are administrators")]
            public List<string> Administrators;
            /// <summary>
            /// Typed as ulong, so XmlSerializer parses each unsignedLong item as a number, and
            /// non-numeric text fails deserialization.
            /// </summary>
            [XmlArray("Banned"), XmlArrayItem("unsignedLong"), WebSetting("Banned Users", "IDs for banned users")]
            public List<ulong> Banned;
            [XmlElement(ElementName = "SaveChatToLog"), WebSetting("Save chat to log")]
            public bool SaveChatToLog;
            [XmlElement(ElementName = "PauseGameWhenEmpty")]
            public bool PauseGameWhenEmpty;
            [XmlElement(ElementName = "IgnoreLastSession")]
            public bool IgnoreLastSession;
            /// <summary>
            /// Serialized as a nested element of this config. It carries IgnoreSetting here, and
            /// the same instance is also reachable as SpaceEngineersConfig.SessionSettings after
            /// construction.
            /// </summary>
            [XmlElement(ElementName = "SessionSettings"), IgnoreSetting]
            public SessionSettingsStore SessionSettings = new SessionSettingsStore();
            [XmlElement(ElementName = "IP"), WebSetting("IP Binding", "What IP to bind to"), StringSelectionSource(typeof(SelectionSources), "IPSelectionSource"), ProvisionSetting("IP Binding", ProvisioningSettingType.IPAddress)]
            public string IP = IPAddress.Any.ToString();
            /// <summary>
            /// The ProvisionSetting default (27016) matches the field initializer. If one value
            /// changes, the other should change with it so both places agree on the same port.
            /// </summary>
            [XmlElement(ElementName = "ServerPort"), WebSetting("Server Port", "What port should the server listen on?", PortProtocol = PortProtocol.UDP), ProvisionSetting("Server Port", ProvisioningSettingType.UDPPort, 27016), RelatedSetting("IP")]
            public int ServerPort = 27016;
            /// <summary>
            /// Also declares UDP and links to IP. Its ProvisionSetting default of 27020 equals the
            /// initializer.
            /// </summary>
            [XmlElement(ElementName = "RemoteApiPort"), WebSetting("API Port", "What port should the server listen on for its API?", PortProtocol = PortProtocol.UDP), ProvisionSetting("API Port", ProvisioningSettingType.UDPPort, 27020), RelatedSetting("IP")]
            public int RemoteApiPort = 27020;
            /// <summary>
            /// Stored as a plain string in the XML element. StoreEncrypted(false) is applied
            /// alongside the WebSetting label.
            /// </summary>
            [XmlElement(ElementName = "RemoteSecurityKey"), WebSetting("Remote Security Key", "Password for use with the remote API"), StoreEncrypted(false)]
            public string RemoteSecurityKey = "";
            /// <summary>
            /// Has no RelatedSetting("IP") link, unlike the two ports above. Its provisioning
            /// default of 8766 matches the initializer.
            /// </summary>
            [XmlElement(ElementName = "SteamPort"), WebSetting("Steam Port", "What port should the server be queryable on?", PortProtocol = PortProtocol.UDP), ProvisionSetting("Steam Query Port", ProvisioningSettingType.UDPPort, 8766)]
            public int SteamPort = 8766;
            [XmlElement(ElementName = "AsteroidAmount"), WebSetting("Asteroid Amount", "How many Asteroids should spawn?")]
            public int AsteroidAmount = 4;
            /// <summary>
            /// Kept as a string, with "0" as its default, so the value is written verbatim rather
            /// than parsed as a number.
            /// </summary>
            [XmlElement(ElementName = "GroupID"), WebSetting("Group ID", "Steam Group ID")]
            public string GroupID = "0";
            [XmlElement(ElementName = "ServerName"), WebSetting("Server Name", "What should the server be called?")]
            public string ServerName = "Powered by AMP";
            [XmlElement(ElementName = "ServerDescription"), WebSetting("Server Description")]
            public string ServerDescription = "My AMP Powered Space Engineers Server";
            [XmlElement(ElementName = "MessageOfTheDay"), WebSetting("Message of the Day")]
            public string MessageOfTheDay = "Welcome to my Space Engineers Server, powered by AMP!";
            [XmlElement(ElementName = "MessageOfTheDayUrl"), WebSetting("Message of the Day URL")]
            public string MessageOfTheDayUrl = "";
            /// <summary>
            /// WorldName and LoadWorld have no WebSetting and both default to "World". Each is its
            /// own XML element, so changing one does not change the other.
            /// </summary>
            [XmlElement(ElementName = "WorldName")]
            public string WorldName = "World";
            [XmlElement(ElementName = "LoadWorld")]
            public string LoadWorld = "World";
            /// <summary>
            /// XmlIgnore keeps this field out of the dedicated-server XML. Its options come from
            /// TemplateWorldsSelectionSource, so they are the folder names in the worlds directory.
            /// The default "Star System" is not checked against that list; if no such folder
            /// exists, the field still holds that text.
            /// </summary>
            [XmlIgnore]
            [StringSelectionSource(typeof(SpaceEngineersConfig), nameof(TemplateWorldsSelectionSource))]
            [WebSetting("Default start world", "Which world template should be used when no world already exists", ExplicitType = "Combo")]
            public string DefaultStartWorld = "Star System";
            /// <summary>
            /// Free-text path element with no WebSetting. It defaults to an empty string.
            /// </summary>
            [XmlElement(ElementName = "PremadeCheckpointPath")]
            public string PremadeCheckpointPath = "";
        }
    }
}
