// Replacement for ItemManager, the library that mods copy into themselves to add items (no registry serves it),
// written from the mod's calls: prefabs join ZNetScene's prefabs, items ObjectDB's items, and each item's recipes
// are made anew whenever an ObjectDB awakes, through Harmony patches on the game. Left out: the library writes
// config entries from Configurable; here Configurable is only kept on the item.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using HarmonyLib;
using UnityEngine;
namespace ItemManager;

public enum Configurability {
	Disabled,
	Stats,
	Full
}

public class RequiredResourceList {
	public readonly List<(string item, int amount)> Requirements = new();

	public void Add(string itemName, int amount) => Requirements.Add((itemName, amount));
}

public class CraftingStationList {
	public readonly List<(string station, int level)> Stations = new();

	public void Add(string customTable, int level) => Stations.Add((customTable, level));
}

public class Item {
	internal static readonly List<Item> registeredItems = new();
	public readonly GameObject Prefab;
	public readonly RequiredResourceList RequiredItems = new();
	public readonly CraftingStationList Crafting = new();
	public int CraftAmount = 1;
	public Configurability Configurable = Configurability.Full;

	public Item(AssetBundle bundle, string prefabName) {
		Prefab = PrefabManager.RegisterPrefab(bundle, prefabName);
		registeredItems.Add(this);
	}

	internal IEnumerable<Recipe> Recipes(ObjectDB objectDB) => Crafting.Stations.Select(table => new Recipe {
		name = "Recipe_" + Prefab.name,
		m_item = Prefab.GetComponent<ItemDrop>(),
		m_amount = CraftAmount,
		m_craftingStation = ZNetScene.instance?.GetPrefab(table.station)?.GetComponent<CraftingStation>(),
		m_minStationLevel = table.level,
		m_resources = RequiredItems.Requirements.Select(resource => new Piece.Requirement {
			m_resItem = objectDB.GetItemPrefab(resource.item)?.GetComponent<ItemDrop>(),
			m_amount = resource.amount
		}).ToArray()
	});
}

public static class PrefabManager {
	private static readonly Dictionary<string, AssetBundle> bundles = new();
	private static readonly List<GameObject> prefabs = new();

	static PrefabManager() {
		Harmony harmony = new("org.bepinex.helpers.ItemManager");
		harmony.Patch(AccessTools.DeclaredMethod(typeof(ZNetScene), nameof(ZNetScene.Awake)),
			prefix: new HarmonyMethod(typeof(PrefabManager), nameof(Patch_ZNetSceneAwake)));
		harmony.Patch(AccessTools.DeclaredMethod(typeof(ObjectDB), nameof(ObjectDB.Awake)),
			prefix: new HarmonyMethod(typeof(PrefabManager), nameof(Patch_ObjectDBAwake)));
	}

	// The bundle is the calling assembly's embedded resource "<folderName>.<fileName>".
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static AssetBundle RegisterAssetBundle(string fileName, string folderName = "assets") {
		Assembly assembly = Assembly.GetCallingAssembly();
		if (!bundles.TryGetValue(fileName, out AssetBundle bundle)) {
			string resource = assembly.GetManifestResourceNames().Single(name => name.EndsWith($"{folderName}.{fileName}"));
			using Stream stream = assembly.GetManifestResourceStream(resource)!;
			bundles[fileName] = bundle = AssetBundle.LoadFromStream(stream);
		}
		return bundle;
	}

	public static GameObject RegisterPrefab(AssetBundle assets, string prefabName) {
		GameObject prefab = assets.LoadAsset<GameObject>(prefabName);
		if (!prefabs.Contains(prefab)) {
			prefabs.Add(prefab);
		}
		return prefab;
	}

	private static void Patch_ZNetSceneAwake(ZNetScene __instance) {
		__instance.m_prefabs.AddRange(prefabs.Where(prefab => !__instance.m_prefabs.Contains(prefab)).ToList());
	}

	private static void Patch_ObjectDBAwake(ObjectDB __instance) {
		foreach (Item item in Item.registeredItems) {
			if (!__instance.m_items.Contains(item.Prefab)) {
				__instance.m_items.Add(item.Prefab);
			}
		}
		foreach (Item item in Item.registeredItems) {
			__instance.m_recipes.RemoveAll(recipe => recipe.m_item.gameObject == item.Prefab);
			__instance.m_recipes.AddRange(item.Recipes(__instance));
		}
	}
}
