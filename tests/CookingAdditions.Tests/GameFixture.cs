using System;
using System.IO;
using CookingAdditions;
using Xunit;
namespace CookingAdditions.Tests;

// Starts the game once per test run, as the start command does, in a fresh working folder whose config file holds a
// player's edits: an indented header and comment, a value in lower case and a setting that the plugin doesn't bind.
public class GameFixture {
	public GameFixture() {
		string folder = Path.Combine(Path.GetTempPath(), "CookingAdditions.Tests", Guid.NewGuid().ToString());
		Directory.CreateDirectory(Path.Combine(folder, "BepInEx", "config"));
		Directory.SetCurrentDirectory(folder);
		// Once trimmed, "# Max = 9" is a comment, so Max keeps its default of 2. "plains" is read
		// as Plains, and Old Key is written back unbound.
		File.WriteAllText(Path.Combine("BepInEx", "config", Plugin.ModGUID + ".cfg"), " [Wild Chili Pepper]\n # Max = 9\nBiome = plains\nOld Key = kept\n");
		Valheim.Start(typeof(Plugin).Assembly.Location);
	}
}

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture> { }
