/*
 * Declares the mod's BepInEx settings as static ConfigEntry fields and fills them in Init, which
 * calls one private method per section: boiled egg, wild tomato, wild chili, tomato sapling and
 * chili sapling. The static import of Heightmap brings its nested Biome and BiomeArea enums into
 * scope as setting types. Each section name comes from Helper.Localize, so Localization.instance
 * must exist before Init runs. Every entry is created through Plugin._instance.config with synced
 * set to true. The fields stay null until Init runs, and SetupPrefabs.FoodItems, PieceSetup.Init
 * and PlantPatches subscribe to their SettingChanged events, so Init has to come first.
 */
using BepInEx.Configuration;
using static Heightmap;
namespace CookingAdditions.Functions; 
public static class ConfigSetup {
    /// <summary>
    /// Read by SetupPrefabs.FoodItems, which copies the value into the boiled egg's CraftAmount and
    /// copies it again on each SettingChanged.
    /// </summary>
    public static ConfigEntry<int> _boiledEggCraftAmount;

    /// <summary>
    /// The tomato and chili wild-spawn groups below share the same seven keys; only the section
    /// name, the Biome Area default and the description text differ.
    /// </summary>
    public static ConfigEntry<Toggle> _enableWildTomato;
    public static ConfigEntry<Biome> _wildTomatoBiome;
    public static ConfigEntry<BiomeArea> _wildTomatoBiomeArea;
    public static ConfigEntry<float> _wildTomatoGroupRadius;
    public static ConfigEntry<int> _wildTomatoGroupSizeMin;
    public static ConfigEntry<int> _wildTomatoGroupSizeMax;
    public static ConfigEntry<int> _wildTomatoMax;

    public static ConfigEntry<Toggle> _enableWildChili;
    public static ConfigEntry<Biome> _wildChiliBiome;
    public static ConfigEntry<BiomeArea> _wildChiliBiomeArea;
    public static ConfigEntry<float> _wildChiliGroupRadius;
    public static ConfigEntry<int> _wildChiliGroupSizeMin;
    public static ConfigEntry<int> _wildChiliGroupSizeMax;
    public static ConfigEntry<int> _wildChiliMax;

    /// <summary>
    /// Sapling grow times are in seconds and PlantPatches writes them into Plant instances; the
    /// regrow time is in minutes and PieceSetup.Init writes it into the plant prefab's Pickable.
    /// </summary>
    public static ConfigEntry<float> _tomatoSaplingGrowTime;
    public static ConfigEntry<float> _tomatoSaplingGrowTimeMax;
    public static ConfigEntry<int> _tomatoSaplingRegrowTime;
    
    public static ConfigEntry<float> _chiliSaplingGrowTime;
    public static ConfigEntry<float> _chiliSaplingGrowTimeMax;
    public static ConfigEntry<int> _chiliSaplingRegrowTime;
    
    /// <summary>
    /// The call order only decides which section is created first; none of these methods reads
    /// another method's entries.
    /// </summary>
    public static void Init() {
        BoiledEgg();
        WildTomato();
        WildChili();
        TomatoSapling();
        ChiliSapling();
    }

    private static void WildTomato() {
        // The localized token, trimmed, becomes the config section name, so the heading depends on
        // the game language in effect when Init runs.
        string sec = Helper.Localize("$bca_wild_tomato");

        _enableWildTomato = Plugin._instance.config<Toggle>(sec, "Enable", Toggle.On,
            new ConfigDescription("Enable/Disables spawning of wild tomato's."), synced: true);
        // Biome is a flags enum, so OR-ing three values gives one default that spans Meadows,
        // Black Forest and Plains.
        _wildTomatoBiome = Plugin._instance.config<Biome>(sec, "Biome", Biome.Meadows | Biome.BlackForest | Biome.Plains,
            new ConfigDescription("Biome to spawn wild tomato's."), synced: true);
        _wildTomatoBiomeArea = Plugin._instance.config<BiomeArea>(sec, "Biome Area", BiomeArea.Edge,
            new ConfigDescription("Area to spawn wild tomato's."), synced: true);
        _wildTomatoGroupRadius = Plugin._instance.config<float>(sec, "Group Radius", 32.0f,
            new ConfigDescription("How far does wild tomato spawn to each other."), synced: true);
        _wildTomatoGroupSizeMin = Plugin._instance.config<int>(sec, "Group Size Min", 1,
            new ConfigDescription("Minimum group size to spawn."), synced: true);
        _wildTomatoGroupSizeMax = Plugin._instance.config<int>(sec, "Group Size Max", 3,
            new ConfigDescription("Maximum group size to spawn."), synced: true);
        _wildTomatoMax = Plugin._instance.config<int>(sec, "Max", 2,
            new ConfigDescription("Maximum amount of wild tomato's to spawn in a zone."), synced: true);
    }
    
    private static void WildChili() {
        string sec = Helper.Localize("$bca_wild_chilipepper");

        _enableWildChili = Plugin._instance.config<Toggle>(sec, "Enable", Toggle.On,
            new ConfigDescription("Enable/Disables spawning of wild chili pepper's."), synced: true);
        _wildChiliBiome = Plugin._instance.config<Biome>(sec, "Biome", Biome.Meadows | Biome.BlackForest | Biome.Plains,
            new ConfigDescription("Biome to spawn wild chili pepper's."), synced: true);
        _wildChiliBiomeArea = Plugin._instance.config<BiomeArea>(sec, "Biome Area", BiomeArea.Median,
            new ConfigDescription("Area to spawn wild chili pepper's."), synced: true);
        _wildChiliGroupRadius = Plugin._instance.config<float>(sec, "Group Radius", 32.0f,
            new ConfigDescription("How far does wild chili pepper spawn to each other."), synced: true);
        _wildChiliGroupSizeMin = Plugin._instance.config<int>(sec, "Group Size Min", 1,
            new ConfigDescription("Minimum group size to spawn."), synced: true);
        _wildChiliGroupSizeMax = Plugin._instance.config<int>(sec, "Group Size Max", 3,
            new ConfigDescription("Maximum group size to spawn."), synced: true);
        _wildChiliMax = Plugin._instance.config<int>(sec, "Max", 2,
            new ConfigDescription("Maximum amount of wild chili pepper's to spawn in a zone."), synced: true);
    }

    private static void TomatoSapling() {
        string sec = Helper.Localize("$bca_tomato_sapling");

        // AcceptableValueRange bounds this to 1 to 6000 seconds with a default of 5000; Grow Time
        // Max has the same bounds and a default of 6000.
        _tomatoSaplingGrowTime = Plugin._instance.config<float>(sec, "Grow Time", 5000.0f,
            new ConfigDescription("How long does it take to grow in seconds.", new AcceptableValueRange<float>(1.0f, 6000.0f)), synced: true);
        _tomatoSaplingGrowTimeMax = Plugin._instance.config<float>(sec, "Grow Time Max", 6000.0f,
            new ConfigDescription("Maximum grow time in seconds.", new AcceptableValueRange<float>(1.0f, 6000.0f)), synced: true);
        // Bounded to 1 to 60 minutes; the default of 10 ends up in Pickable.m_respawnTimeMinutes
        // on the tomato plant prefab.
        _tomatoSaplingRegrowTime = Plugin._instance.config<int>(sec, "Regrow Time", 10,
            new ConfigDescription("Regrow time in minutes.", new AcceptableValueRange<int>(1, 60)), synced: true);
    }
    
    private static void ChiliSapling() {
        string sec = Helper.Localize("$bca_chilipepper_sapling");

        _chiliSaplingGrowTime = Plugin._instance.config<float>(sec, "Grow Time", 5000.0f,
            new ConfigDescription("How long does it take to grow in seconds.", new AcceptableValueRange<float>(1.0f, 6000.0f)), synced: true);
        _chiliSaplingGrowTimeMax = Plugin._instance.config<float>(sec, "Grow Time Max", 6000.0f,
            new ConfigDescription("Maximum grow time in seconds.", new AcceptableValueRange<float>(1.0f, 6000.0f)), synced: true);
        _chiliSaplingRegrowTime = Plugin._instance.config<int>(sec, "Regrow Time", 10,
            new ConfigDescription("Regrow time in minutes.", new AcceptableValueRange<int>(1, 60)), synced: true);
    }

    private static void BoiledEgg() {
        string sec = Helper.Localize("$bca_boiledegg");

        // No range is attached, so any int is accepted; per its description a new amount only
        // shows after a logout.
        _boiledEggCraftAmount = Plugin._instance.config<int>(sec, "Craft Amount", 5,
            new ConfigDescription("Craft amount (Needs Logout to take effect.)"), synced: true);
    }
}
