using System.IO;
using Xunit;
namespace CookingAdditions.Tests;

[Collection("Game")]
public class PluginTests {
	[Fact]
	public void SettingsAreBoundUnderEnglishSectionsWithTheirDefaultsAndSynced() {
		string config = File.ReadAllText(Path.Combine("BepInEx", "config", Plugin.ModGUID + ".cfg"));

		Assert.Contains("[General]\nEnable Smoke = On\n", config);
		Assert.Contains("[Boiled Egg]\nCraft Amount = 5\n", config);
		Assert.Contains("[Wild Tomato]\nEnable = On\nBiome = Meadows, BlackForest, Plains\nBiome Area = Edge\nGroup Radius = 32\n" +
			"Group Size Min = 1\nGroup Size Max = 3\nMax = 2\n", config);
		Assert.Contains("[Wild Chili Pepper]\nEnable = On\nBiome = Meadows, BlackForest, Plains\nBiome Area = Median\n" +
			"Group Radius = 32\nGroup Size Min = 1\nGroup Size Max = 3\nMax = 2\n", config);
		Assert.Contains("[Tomato Sapling]\nGrow Time = 5000\nGrow Time Max = 6000\nRegrow Time = 10\n", config);
		Assert.Contains("[Chili Pepper Sapling]\nGrow Time = 5000\nGrow Time Max = 6000\nRegrow Time = 10\n", config);
		Assert.Equal(22, Plugin._configSync.m_entries.Count);
		Assert.All(Plugin._configSync.m_entries, entry => Assert.True(entry.SynchronizedConfig));
	}
}
