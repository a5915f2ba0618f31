// Stand-in for BepInEx's logging (part of the mod loader): a plugin's log source writes to the console.
using System;
namespace BepInEx.Logging;

public class ManualLogSource {
	public ManualLogSource(string sourceName) {
		SourceName = sourceName;
	}

	public string SourceName { get; }

	public void LogDebug(object data) => Log("Debug", data);

	public void LogInfo(object data) => Log("Info", data);

	public void LogWarning(object data) => Log("Warning", data);

	public void LogError(object data) => Log("Error", data);

	private void Log(string level, object data) => Console.WriteLine($"[{level}:{SourceName}] {data}");
}

public static class Logger {
	public static ManualLogSource CreateLogSource(string sourceName) => new(sourceName);
}
