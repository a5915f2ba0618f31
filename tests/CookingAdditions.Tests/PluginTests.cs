/*
 * Checks the config file as the plugin's binds leave it after the shared fixture's start. Each
 * setting sits under its English section with its description, the player's readable edits
 * survive, and every entry is handed to ServerSync as synced.
 */
using System.IO;
using Xunit;
namespace CookingAdditions.Tests;

[Collection("Game")]
public class PluginTests {
	[Fact]
	public void SettingsAreBoundUnderEnglishSectionsWithThePlayersValuesOrTheirDefaultsAndSynced() {
		string config = File.ReadAllText(Path.Combine("BepInEx", "config", Plugin.ModGUID + ".cfg"));

		Assert.Contains("[General]\n## Whether the grillers smoke.\nEnable Smoke = On\n", config);
		Assert.Contains("[Boiled Egg]\n## Craft amount (Needs Logout to take effect.)\nCraft Amount = 5\n", config);
		Assert.Contains("[Wild Tomato]\n## Enable/Disables spawning of wild tomato's.\nEnable = On\n## Biome to spawn wild tomato's.\n" +
			"Biome = Meadows, BlackForest, Plains\n## Area to spawn wild tomato's.\nBiome Area = Edge\n" +
			"## How far does wild tomato spawn to each other.\nGroup Radius = 32\n## Minimum group size to spawn.\nGroup Size Min = 1\n" +
			"## Maximum group size to spawn.\nGroup Size Max = 3\n## Maximum amount of wild tomato's to spawn in a zone.\nMax = 2\n", config);
		// The fixture's indented header still names this section. Its '# Max = 9' is a comment
		// line, so Max keeps 2. 'plains' is read ignoring case and written back as Plains. The
		// unbound Old Key follows the bound entries of its section, because unbound entries are
		// grouped after the bound ones.
		Assert.Contains("[Wild Chili Pepper]\n## Enable/Disables spawning of wild chili pepper's.\nEnable = On\n## Biome to spawn wild chili pepper's.\n" +
			"Biome = Plains\n## Area to spawn wild chili pepper's.\nBiome Area = Median\n" +
			"## How far does wild chili pepper spawn to each other.\nGroup Radius = 32\n## Minimum group size to spawn.\nGroup Size Min = 1\n" +
			"## Maximum group size to spawn.\nGroup Size Max = 3\n## Maximum amount of wild chili pepper's to spawn in a zone.\nMax = 2\nOld Key = kept\n", config);
		Assert.Contains("[Tomato Sapling]\n## How long does it take to grow in seconds.\nGrow Time = 5000\n## Maximum grow time in seconds.\n" +
			"Grow Time Max = 6000\n## Regrow time in minutes.\nRegrow Time = 10\n", config);
		Assert.Contains("[Chili Pepper Sapling]\n## How long does it take to grow in seconds.\nGrow Time = 5000\n## Maximum grow time in seconds.\n" +
			"Grow Time Max = 6000\n## Regrow time in minutes.\nRegrow Time = 10\n", config);
		// 22 = 1 smoke switch + 1 craft amount + 7 for each of the two wild plants + 3 for each of
		// the two saplings.
		Assert.Equal(22, Plugin._configSync.m_entries.Count);
		Assert.All(Plugin._configSync.m_entries, entry => Assert.True(entry.SynchronizedConfig));
	}
}
