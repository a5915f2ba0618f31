// Stand-in for UnityEngine, the game engine, which is not rebuilt: objects with their components and children,
// and the asset bundle that holds the mod's prefabs. Nothing is drawn, played or simulated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
namespace UnityEngine;

public class Object {
	public string name { get; set; }

	// Copies the object with its components and children, then wakes them, as Unity does.
	public static GameObject Instantiate(GameObject original) {
		GameObject copy = original.Copy();
		copy.name += "(Clone)";
		copy.BroadcastMessage("Awake");
		return copy;
	}

	internal Object Clone() => (Object)MemberwiseClone();
}

public class GameObject : Object {
	private readonly List<Component> m_components = new();
	internal readonly List<GameObject> m_children = new();

	public GameObject(string name) => this.name = name;

	public T GetComponent<T>() where T : Component => (T)m_components.Find(component => component is T);

	public T GetComponentInChildren<T>(bool includeInactive) where T : Component =>
		GetComponent<T>() ?? m_children.Select(child => child.GetComponentInChildren<T>(includeInactive)).FirstOrDefault(found => found != null);

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

	public Component AddComponent(Type componentType) {
		Component component = (Component)Activator.CreateInstance(componentType);
		component.gameObject = this;
		m_components.Add(component);
		return component;
	}

	// Calls the method of that name on every component of this object and of its children.
	public void BroadcastMessage(string methodName) {
		foreach (Component component in m_components.ToList()) {
			component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(component, null);
		}
		m_children.ForEach(child => child.BroadcastMessage(methodName));
	}

	internal GameObject Copy() {
		GameObject copy = new(name);
		foreach (Component component in m_components) {
			Component clone = (Component)component.Clone();
			clone.gameObject = copy;
			copy.m_components.Add(clone);
		}
		copy.m_children.AddRange(m_children.Select(child => child.Copy()));
		return copy;
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }

	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour { }

public class ScriptableObject : Object { }

// A bundle here is text: a line for each prefab, or child as "Prefab/child", naming its components, each as Type or
// Type(field=value, ...), where a GameObject field names another object of the bundle; '#' starts a comment line.
public class AssetBundle : Object {
	private readonly Dictionary<string, GameObject> m_objects = new();

	public static AssetBundle LoadFromStream(Stream stream) {
		AssetBundle bundle = new();
		using StreamReader reader = new(stream);
		while (reader.ReadLine() is { } line) {
			string[] parts = line.Split(':', 2);
			if (line.StartsWith('#') || parts.Length < 2) {
				continue;
			}

			GameObject gameObject = bundle.Get(parts[0].Trim());
			foreach (Match match in Regex.Matches(parts[1], @"(\w+)(?:\(([^)]*)\))?")) {
				Component component = gameObject.AddComponent(typeof(AssetBundle).Assembly.GetType(match.Groups[1].Value, true));
				foreach (string[] field in match.Groups[2].Value.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(f => f.Split('=', 2))) {
					FieldInfo info = component.GetType().GetField(field[0].Trim());
					string value = field[1].Trim();
					info.SetValue(component, info.FieldType == typeof(GameObject) ? bundle.Get(value) : value);
				}
			}
		}
		return bundle;
	}

	public T LoadAsset<T>(string name) where T : Object => m_objects.GetValueOrDefault(name) as T;

	private GameObject Get(string path) {
		if (m_objects.TryGetValue(path, out GameObject gameObject)) {
			return gameObject;
		}

		int slash = path.LastIndexOf('/');
		m_objects[path] = gameObject = new GameObject(path[(slash + 1)..]);
		if (slash > 0) {
			Get(path[..slash]).m_children.Add(gameObject);
		}
		return gameObject;
	}
}
