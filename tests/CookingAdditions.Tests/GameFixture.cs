using System;
using System.IO;
using CookingAdditions;
using Xunit;
namespace CookingAdditions.Tests;

// Starts the game once per test run, as the start command does, in a fresh working folder: its config file is new.
public class GameFixture {
	public GameFixture() {
		string folder = Path.Combine(Path.GetTempPath(), "CookingAdditions.Tests", Guid.NewGuid().ToString());
		Directory.CreateDirectory(folder);
		Directory.SetCurrentDirectory(folder);
		Valheim.Start(typeof(Plugin).Assembly.Location);
	}
}

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture> { }
