// Stand-in for the game's own types (Valheim's assembly_valheim), which are not rebuilt: only the fields and methods
// that the mod, the game's start and the library replacements use. Methods that Harmony patches are public.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;

public class ZNetScene : MonoBehaviour {
	public static ZNetScene instance;
	public List<GameObject> m_prefabs = new();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Awake() {
		instance = this;
	}

	/// <summary>
	/// Finds a prefab by searching the list at call time, so a prefab added after Awake is still
	/// found; the game looks names up in a table built when the scene wakes.
	/// </summary>
	public GameObject GetPrefab(string name) => m_prefabs.Find(prefab => prefab.name == name);
}

public class ObjectDB : MonoBehaviour {
	public static ObjectDB instance;
	public List<GameObject> m_items = new();
	public List<Recipe> m_recipes = new();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Awake() {
		instance = this;
	}

	/// <summary>
	/// Also a plain search of m_items, where the game uses a name-hash table filled in Awake.
	/// </summary>
	public GameObject GetItemPrefab(string name) => m_items.Find(item => item.name == name);
}

public class ZoneSystem : MonoBehaviour {
	public static ZoneSystem instance;
	public List<ZoneVegetation> m_vegetation = new();

	public void Awake() {
		instance = this;
	}

	// The game checks its vegetation here, before it places any in the zones it generates.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ValidateVegetation() { }

	public class ZoneVegetation {
		public GameObject m_prefab;
		public bool m_enable = true;
		public float m_max = 10f;
		public Heightmap.Biome m_biome;
		public Heightmap.BiomeArea m_biomeArea;
		public int m_groupSizeMin = 1;
		public int m_groupSizeMax = 1;
		public float m_groupRadius;
	}
}

public class Heightmap {
	[Flags]
	public enum Biome {
		None = 0,
		Meadows = 1,
		Swamp = 2,
		Mountain = 4,
		BlackForest = 8,
		Plains = 16,
		AshLands = 32,
		DeepNorth = 64,
		Ocean = 256,
		Mistlands = 512
	}

	[Flags]
	public enum BiomeArea {
		Edge = 1,
		Median = 2,
		Everything = 3
	}
}

public class Plant : MonoBehaviour {
	public string m_name = "Plant";
	public float m_growTime = 10f;
	public float m_growTimeMax = 2000f;
	public ZNetView m_nview;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Awake() {
		// Only fetches the ZNetView; the game's Plant also starts its growth checks when it wakes.
		m_nview = GetComponent<ZNetView>();
	}
}

public class ZNetView : MonoBehaviour {
	// What the game sets before it spawns an object: whether it has a ZDO, and whether this peer owns it.
	public static bool m_initValid = true;
	public static bool m_initOwner = true;
	private bool m_valid;
	private bool m_owner;

	public void Awake() {
		m_valid = m_initValid;
		m_owner = m_initOwner;
	}

	public bool IsValid() => m_valid;

	public bool IsOwner() => m_valid && m_owner;
}

public class CookingStation : MonoBehaviour {
	public List<ItemConversion> m_conversion = new();
	public ItemDrop m_fuelItem;
	public ItemDrop m_overCookedItem;
	public GameObject m_haveFireObject;

	public class ItemConversion {
		public ItemDrop m_from;
		public ItemDrop m_to;
		public float m_cookTime = 10f;
	}
}

public class SmokeSpawner : MonoBehaviour { }

public class ItemDrop : MonoBehaviour {
	public ItemData m_itemData = new();

	public class ItemData {
		public SharedData m_shared = new();

		public class SharedData {
			public PieceTable m_buildPieces;
		}
	}
}

public class PieceTable : MonoBehaviour {
	public List<GameObject> m_pieces = new();
}

public class Piece : MonoBehaviour {
	public PieceCategory m_category;
	public CraftingStation m_craftingStation;
	public Requirement[] m_resources = Array.Empty<Requirement>();

	public enum PieceCategory {
		Misc,
		Crafting
	}

	public class Requirement {
		public ItemDrop m_resItem;
		public int m_amount = 1;
		public bool m_recover = true;
	}
}

public class CraftingStation : MonoBehaviour { }

public class Recipe : ScriptableObject {
	public ItemDrop m_item;
	public int m_amount = 1;
	public CraftingStation m_craftingStation;
	public int m_minStationLevel = 1;
	public Piece.Requirement[] m_resources = Array.Empty<Piece.Requirement>();
}

public class DropOnDestroyed : MonoBehaviour {
	public DropTable m_dropWhenDestroyed = new();
}

public class DropTable {
	public List<DropData> m_drops = new();

	public struct DropData {
		public GameObject m_item;
		public int m_stackMin;
		public int m_stackMax;
		public float m_weight;
		public bool m_dontScale;
	}
}

public class Pickable : MonoBehaviour {
	public float m_respawnTimeMinutes;
}

public class Localization {
	public static Localization instance { get; } = new();
	private readonly Dictionary<string, string> m_translations = new();

	public void AddWord(string key, string text) {
		m_translations[key] = text;
	}

	// Puts each $word's translation in its place; a word with none shows as [word].
	public string Localize(string text) =>
		Regex.Replace(text, @"\$(\w+)", word => m_translations.GetValueOrDefault(word.Groups[1].Value, $"[{word.Groups[1].Value}]"));
}
