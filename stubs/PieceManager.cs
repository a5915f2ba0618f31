// Replacement for PieceManager, the library that mods copy into themselves to add build pieces (no registry serves
// it), written from the mod's calls: a piece's prefab joins ZNetScene's prefabs, and whenever an ObjectDB awakes the
// piece gets its costs, station and category and is put on its tools' piece tables, through a Harmony patch on the
// game. Left out: the config entries the library writes; SpecialProperties is only kept on the piece.
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using UnityEngine;
namespace PieceManager;

public enum CraftingTable {
	None,
	Workbench
}

public enum BuildPieceCategory {
	Misc,
	Crafting
}

public struct SpecialProperties {
	public bool AdminOnly;
	public bool NoConfig;
}

public class CraftingStationList {
	public CraftingTable Table;

	public void Set(CraftingTable craftingTable) => Table = craftingTable;
}

public class BuildingPieceCategory {
	public BuildPieceCategory Category;

	public void Set(BuildPieceCategory category) => Category = category;
}

public class PieceTool {
	public readonly List<string> Tools = new();

	public void Add(string tool) => Tools.Add(tool);
}

public class RequiredResourcesList {
	public readonly List<(string item, int amount, bool recover)> Requirements = new();

	public void Add(string item, int amount, bool recover) => Requirements.Add((item, amount, recover));
}

public class BuildPiece {
	private static readonly List<BuildPiece> registeredPieces = new();
	public readonly GameObject Prefab;
	public readonly RequiredResourcesList RequiredItems = new();
	public readonly CraftingStationList Crafting = new();
	public readonly BuildingPieceCategory Category = new();
	public readonly PieceTool Tool = new();
	public SpecialProperties SpecialProperties;

	static BuildPiece() {
		new Harmony("org.bepinex.helpers.PieceManager").Patch(AccessTools.DeclaredMethod(typeof(ObjectDB), nameof(ObjectDB.Awake)),
			postfix: new HarmonyMethod(typeof(BuildPiece), nameof(Patch_ObjectDBAwake)));
	}

	public BuildPiece(AssetBundle bundle, string prefabName) {
		Prefab = ItemManager.PrefabManager.RegisterPrefab(bundle, prefabName);
		registeredPieces.Add(this);
	}

	private static void Patch_ObjectDBAwake(ObjectDB __instance) {
		foreach (BuildPiece buildPiece in registeredPieces) {
			Piece piece = buildPiece.Prefab.GetComponent<Piece>();
			piece.m_resources = buildPiece.RequiredItems.Requirements.Select(resource => new Piece.Requirement {
				m_resItem = __instance.GetItemPrefab(resource.item)?.GetComponent<ItemDrop>(),
				m_amount = resource.amount,
				m_recover = resource.recover
			}).ToArray();
			piece.m_craftingStation = buildPiece.Crafting.Table == CraftingTable.Workbench
				? ZNetScene.instance?.GetPrefab("piece_workbench")?.GetComponent<CraftingStation>()
				: null;
			piece.m_category = (Piece.PieceCategory)buildPiece.Category.Category;
			foreach (string tool in buildPiece.Tool.Tools.DefaultIfEmpty("Hammer")) {
				List<GameObject> pieces = __instance.GetItemPrefab(tool).GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces.m_pieces;
				if (!pieces.Contains(buildPiece.Prefab)) {
					pieces.Add(buildPiece.Prefab);
				}
			}
		}
	}
}

public static class ShaderReplacer {
	// Swapping a prefab's shaders for the game's is the renderer's work, and no renderer is rebuilt: a plain stand-in
	// that leaves the prefab as it is.
	public static void Replace(GameObject gameObject) { }
}
