/*
 * Starts the mod: on waking it loads the English words, binds the smoke setting, runs the other
 * config and prefab setup, then applies every Harmony patch in the assembly. Config entries made
 * through config are bound to the plugin's config file and registered with ServerSync.
 */
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using CookingAdditions.Functions;
using HarmonyLib;
using ServerSync;
namespace CookingAdditions;

[BepInPlugin(ModGUID, ModName, ModVersion)]
public class Plugin : BaseUnityPlugin {
	public const string ModName = "CookingAdditions";
	public const string ModVersion = "1.0.0";
	public const string ModGUID = "Obrovio.CookingAdditions";
	public static readonly ConfigSync _configSync = new(ModGUID);
	public static Plugin _instance;
	public static ManualLogSource CALogger;
	public static ConfigEntry<Toggle> _enableSmoke;

	public void Awake() {
		_instance = this;
		CALogger = Logger;
		AddWords();
		_enableSmoke = config("General", "Enable Smoke", Toggle.On,
			new ConfigDescription("Whether the grillers smoke."));
		ConfigSetup.Init();
		SetupPrefabs.Init();
		new Harmony(ModGUID).PatchAll(Assembly.GetExecutingAssembly());
	}

	public ConfigEntry<T> config<T>(string section, string key, T value, ConfigDescription description, bool synced = true) {
		ConfigEntry<T> configEntry = Config.Bind(section, key, value, description);
		SyncedConfigEntry<T> syncedConfigEntry = _configSync.AddConfigEntry(configEntry);
		// With synced true, the default, ServerSync sends the server's value to clients; with
		// false the entry stays local.
		syncedConfigEntry.SynchronizedConfig = synced;
		return configEntry;
	}

	// The English words of the mod's $bca_ names, from the embedded translations/English.yml ("key: word" lines).
	private static void AddWords() {
		using StreamReader reader = new(Assembly.GetExecutingAssembly().GetManifestResourceStream("CookingAdditions.translations.English.yml")!);
		while (reader.ReadLine() is { } line) {
			// Splitting at the first colon only keeps later colons in the text, so "a: b: c" gives
			// key "a" and text "b: c"; lines with no colon are skipped.
			string[] word = line.Split(':', 2);
			if (word.Length == 2) {
				Localization.instance.AddWord(word[0].Trim(), word[1].Trim());
			}
		}
	}
}
