// Stand-in for Valheim's start with the BepInEx mod loader (the game itself is not rebuilt). It loads a plugin
// assembly and starts its plugins as the mod loader does; plays the start scene and the world with the game's items
// that the mod names; places each piece that the Cultivator offers, as a player would; and prints what a player
// would find. Run: dotnet run --project stubs -- <path of the plugin's .dll>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Valheim {
	private static readonly string[] GameItems = {
		"Wood", "Coal", "Copper", "Tin", "ChickenEgg", "Dandelion", "Onion", "Mushroom", "Raspberry", "Carrot", "Turnip",
		"RawMeat", "CookedMeat", "NeckTail", "NeckTailGrilled", "FishRaw", "FishCooked", "DeerMeat", "CookedDeerMeat",
		"WolfMeat", "CookedWolfMeat", "ChickenMeat", "CookedChickenMeat", "HareMeat", "CookedHareMeat", "LoxMeat",
		"CookedLoxMeat", "SerpentMeat", "SerpentMeatCooked", "Hammer", "Cultivator"
	};
	public static readonly List<GameObject> m_placed = new();

	public static void Main(string[] args) {
		Start(args[0]);
		Report();
	}

	public static void Start(string pluginPath) {
		foreach (Type type in Assembly.LoadFrom(Path.GetFullPath(pluginPath)).GetTypes()) {
			BepInPlugin metadata = type.GetCustomAttribute<BepInPlugin>();
			if (metadata != null && type.IsSubclassOf(typeof(BaseUnityPlugin))) {
				Console.WriteLine($"Loading [{metadata.Name} {metadata.Version}]");
				GameObject plugin = new(metadata.GUID);
				plugin.AddComponent(type);
				plugin.BroadcastMessage("Awake");
			}
		}

		List<GameObject> items = GameItems.Select(name => new GameObject(name)).ToList();
		items.ForEach(item => item.AddComponent<ItemDrop>());
		foreach (GameObject tool in items.Where(item => item.name is "Hammer" or "Cultivator")) {
			tool.GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces = new GameObject($"_{tool.name}PieceTable").AddComponent<PieceTable>();
		}
		GameObject workbench = new("piece_workbench");
		workbench.AddComponent<Piece>();
		workbench.AddComponent<CraftingStation>();

		Awake<ObjectDB>(objectDB => objectDB.m_items.AddRange(items));
		Awake<ZNetScene>(zNetScene => zNetScene.m_prefabs.AddRange(items.Append(workbench)));
		Awake<ObjectDB>(objectDB => objectDB.m_items.AddRange(items));
		Awake<ZoneSystem>(_ => { }).ValidateVegetation();
		foreach (GameObject piece in Tool("Cultivator").m_pieces) {
			Place(piece, true);
		}
	}

	// Spawns a copy of the prefab as the game does, with a ZNetView that is valid and this peer's or another's.
	public static GameObject Place(GameObject prefab, bool owner) {
		ZNetView.m_initOwner = owner;
		GameObject placed = Object.Instantiate(prefab);
		ZNetView.m_initOwner = true;
		m_placed.Add(placed);
		return placed;
	}

	public static void Report() {
		Console.WriteLine("\nRecipes:");
		foreach (Recipe recipe in ObjectDB.instance.m_recipes) {
			Console.WriteLine($"  {recipe.m_item.gameObject.name} x{recipe.m_amount} at {recipe.m_craftingStation?.gameObject.name} " +
				$"level {recipe.m_minStationLevel}: {Costs(recipe.m_resources, false)}");
		}
		Console.WriteLine("\nPieces:");
		foreach (string tool in new[] { "Hammer", "Cultivator" }) {
			foreach (Piece piece in Tool(tool).m_pieces.Select(prefab => prefab.GetComponent<Piece>())) {
				Console.WriteLine($"  {tool}: {piece.gameObject.name} at {piece.m_craftingStation?.gameObject.name ?? "no station"}, " +
					$"{piece.m_category}: {Costs(piece.m_resources, true)}");
			}
		}
		Console.WriteLine("\nCooking stations:");
		foreach (CookingStation station in Prefabs<CookingStation>()) {
			Console.WriteLine($"  {station.gameObject.name}: " +
				string.Join(", ", station.m_conversion.Select(c => $"{c.m_from.gameObject.name} to {c.m_to.gameObject.name} in {c.m_cookTime} s")) +
				$"; fuel {station.m_fuelItem.gameObject.name}, over-cooked {station.m_overCookedItem.gameObject.name}, " +
				$"smoke {(station.m_haveFireObject.GetComponentInChildren<SmokeSpawner>(true).enabled ? "on" : "off")}");
		}
		Console.WriteLine("\nPlants:");
		foreach (DropOnDestroyed plant in Prefabs<DropOnDestroyed>()) {
			Console.WriteLine($"  {plant.gameObject.name}: drops " +
				string.Join(", ", plant.m_dropWhenDestroyed.m_drops.Select(d => $"{d.m_stackMin}-{d.m_stackMax} {d.m_item.name}")) +
				$" when destroyed; regrows in {plant.GetComponent<Pickable>().m_respawnTimeMinutes} min");
		}
		Console.WriteLine("\nVegetation:");
		foreach (ZoneSystem.ZoneVegetation vegetation in ZoneSystem.instance.m_vegetation) {
			Console.WriteLine($"  {vegetation.m_prefab.name}: {(vegetation.m_enable ? "enabled" : "disabled")}, {vegetation.m_biome} " +
				$"({vegetation.m_biomeArea}), groups of {vegetation.m_groupSizeMin}-{vegetation.m_groupSizeMax} within " +
				$"{vegetation.m_groupRadius} m, at most {vegetation.m_max} a zone");
		}
		Console.WriteLine("\nPlaced saplings:");
		foreach (Plant plant in m_placed.Select(placed => placed.GetComponent<Plant>())) {
			Console.WriteLine($"  {plant.gameObject.name} ({Localization.instance.Localize(plant.m_name)}): " +
				$"grows in {plant.m_growTime}-{plant.m_growTimeMax} s");
		}
	}

	private static PieceTable Tool(string name) => ObjectDB.instance.GetItemPrefab(name).GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces;

	private static IEnumerable<T> Prefabs<T>() where T : Component =>
		ZNetScene.instance.m_prefabs.Select(prefab => prefab.GetComponent<T>()).Where(component => component != null);

	private static string Costs(IEnumerable<Piece.Requirement> resources, bool recover) =>
		string.Join(", ", resources.Select(r => $"{r.m_amount} {r.m_resItem.gameObject.name}{(recover && r.m_recover ? " (recovered)" : "")}"));

	// Creates a scene object, fills it as the scene holds it, and wakes it, as loading a scene does.
	private static T Awake<T>(Action<T> fill) where T : MonoBehaviour {
		T component = new GameObject(typeof(T).Name).AddComponent<T>();
		fill(component);
		component.gameObject.BroadcastMessage("Awake");
		return component;
	}
}
