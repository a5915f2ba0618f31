// Stand-in for ServerSync, which syncs a mod's settings from a game server to its players; no game server is rebuilt,
// so nothing is sent: it keeps the entries that the plugin registers, each with whether it is synced.
using System.Collections.Generic;
using BepInEx.Configuration;
namespace ServerSync;

public class ConfigSync {
	public readonly List<OwnConfigEntryBase> m_entries = new();

	// The name is the mod's GUID, which the server matches; nothing here reads it.
	public ConfigSync(string name) { }

	public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry) {
		SyncedConfigEntry<T> syncedEntry = new() { BaseConfig = configEntry };
		m_entries.Add(syncedEntry);
		return syncedEntry;
	}
}

public abstract class OwnConfigEntryBase {
	public ConfigEntryBase BaseConfig;
	public bool SynchronizedConfig = true;
}

public class SyncedConfigEntry<T> : OwnConfigEntryBase { }
