// Stand-in for BepInEx's configuration (part of the mod loader): settings bound from the plugin's config file, which
// holds `[Section]` and `Key = Value` lines, each under its `## description`, and is written anew, with every bound
// entry and every setting read that no entry binds, at each Bind. A value that can't be read as its entry's type keeps
// the default, with a warning; enum names are read in any case.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BepInEx.Logging;
namespace BepInEx.Configuration;

/// <summary>
/// A definition bound twice is listed twice here; BepInEx returns the entry already bound.
/// </summary>
public class ConfigFile {
	private static readonly ManualLogSource m_log = Logger.CreateLogSource("BepInEx");
	private readonly string m_path;
	private readonly Dictionary<ConfigDefinition, string> m_read = new();
	private readonly List<ConfigEntryBase> m_entries = new();

	public ConfigFile(string path) {
		m_path = path;
		string section = "";
		foreach (string line in (File.Exists(path) ? File.ReadAllLines(path) : Array.Empty<string>()).Select(line => line.Trim())) {
			string[] pair = line.Split('=', 2);
			if (line.StartsWith('[') && line.EndsWith(']')) {
				section = line[1..^1];
			} else if (pair.Length == 2 && !line.StartsWith('#')) {
				m_read[new ConfigDefinition(section, pair[0].Trim())] = pair[1].Trim();
			}
		}
	}

	public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null) {
		ConfigEntry<T> entry = new(new ConfigDefinition(section, key), defaultValue, configDescription);
		if (m_read.TryGetValue(entry.Definition, out string text)) {
			try {
				entry.Value = typeof(T).IsEnum
					? (T)Enum.Parse(typeof(T), text, true)
					: (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
			} catch (Exception e) when (e is ArgumentException or FormatException or OverflowException) {
				m_log.LogWarning($"[{section}] {key} = \"{text}\" can't be read as {typeof(T).Name}; it keeps its default, {defaultValue}.");
			}
		}
		m_entries.Add(entry);
		Save();
		return entry;
	}

	private void Save() {
		StringBuilder text = new();
		IEnumerable<ConfigEntryBase> unbound = m_read.Where(read => m_entries.All(entry => entry.Definition != read.Key))
			.Select(read => new ConfigEntry<string>(read.Key, read.Value, null));
		foreach (IGrouping<string, ConfigEntryBase> section in m_entries.Concat(unbound).GroupBy(entry => entry.Definition.Section)) {
			text.AppendLine($"[{section.Key}]");
			foreach (ConfigEntryBase entry in section) {
				if (!string.IsNullOrEmpty(entry.Description?.Description)) {
					text.AppendLine($"## {entry.Description.Description}");
				}
				// Only the description is written; BepInEx also writes the setting's type, default
				// and acceptable values as comment lines.
				text.AppendLine($"{entry.Definition.Key} = {Convert.ToString(entry.BoxedValue, CultureInfo.InvariantCulture)}");
			}
			text.AppendLine();
		}
		Directory.CreateDirectory(Path.GetDirectoryName(m_path)!);
		File.WriteAllText(m_path, text.ToString());
	}
}

public record ConfigDefinition(string Section, string Key);

public abstract class ConfigEntryBase {
	protected ConfigEntryBase(ConfigDefinition definition, ConfigDescription description) {
		Definition = definition;
		Description = description;
	}

	public ConfigDefinition Definition { get; }

	public ConfigDescription Description { get; }

	public abstract object BoxedValue { get; }
}

public class ConfigEntry<T> : ConfigEntryBase {
	private T m_value;

	internal ConfigEntry(ConfigDefinition definition, T defaultValue, ConfigDescription description) : base(definition, description) {
		Value = defaultValue;
	}

	public event EventHandler SettingChanged;

	public T Value {
		get => m_value;
		set {
			if (Description?.AcceptableValues != null) {
				value = (T)Description.AcceptableValues.Clamp(value);
			}
			if (Equals(value, m_value)) {
				return;
			}
			m_value = value;
			// Only this entry's event is raised; BepInEx also raises the file's SettingChanged
			// and, by default, saves the file.
			SettingChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public override object BoxedValue => m_value;
}

public class ConfigDescription {
	public ConfigDescription(string description, AcceptableValueBase acceptableValues = null) {
		Description = description;
		AcceptableValues = acceptableValues;
	}

	public string Description { get; }

	public AcceptableValueBase AcceptableValues { get; }
}

public abstract class AcceptableValueBase {
	public abstract object Clamp(object value);
}

public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable {
	/// <summary>
	/// Min and max go unchecked, unlike BepInEx, which throws an ArgumentException unless min is
	/// below max.
	/// </summary>
	public AcceptableValueRange(T minValue, T maxValue) {
		MinValue = minValue;
		MaxValue = maxValue;
	}

	public T MinValue { get; }

	public T MaxValue { get; }

	public override object Clamp(object value) =>
		MinValue.CompareTo(value) > 0 ? MinValue : MaxValue.CompareTo(value) < 0 ? MaxValue : value;
}
