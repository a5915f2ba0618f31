// Stand-in for BepInEx, the mod loader: the plugin base class and its attribute. A plugin gets its config file,
// BepInEx/config/<GUID>.cfg under the working folder, and its log source when it is created.
using System;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;
namespace BepInEx;

public abstract class BaseUnityPlugin : MonoBehaviour {
	protected BaseUnityPlugin() {
		BepInPlugin metadata = GetType().GetCustomAttribute<BepInPlugin>();
		Config = new ConfigFile(Path.Combine("BepInEx", "config", metadata.GUID + ".cfg"));
		Logger = BepInEx.Logging.Logger.CreateLogSource(metadata.Name);
	}

	public ConfigFile Config { get; }

	protected ManualLogSource Logger { get; }
}

[AttributeUsage(AttributeTargets.Class)]
public class BepInPlugin : Attribute {
	public BepInPlugin(string GUID, string Name, string Version) {
		this.GUID = GUID;
		this.Name = Name;
		this.Version = Version;
	}

	public string GUID { get; }

	public string Name { get; }

	public string Version { get; }
}
