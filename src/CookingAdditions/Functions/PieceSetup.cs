/*
 * Adjusts components on prefabs from the cooking asset bundle once ZNetScene is up; ZNetScenePatch
 * calls Init after ZNetScene.Awake. Init gives the two grillers their cooking conversions, fuel
 * and smoke setting, replaces the destroy drops on the four plant prefabs, and binds the sapling
 * regrow settings to the plants' Pickable components. Vanilla items are looked up by prefab name
 * through ZNetScene and ObjectDB, so both must already hold them; Helper.ZNetSceneAwake guards the
 * ZNetScene side.
 */
using System.Collections.Generic;
using ItemManager;
using UnityEngine;
using PieceManager;
namespace CookingAdditions.Functions;

public static class PieceSetup {
	/// <summary>
	/// Shorthand so the setup methods below read the live ZNetScene.instance on each access.
	/// </summary>
	private static ZNetScene _zNetScene => ZNetScene.instance;
	public static void Init() {
		// Returns before any change unless ZNetScene exists, has prefabs and contains
		// piece_workbench; each later ZNetScene.Awake calls Init again.
		if (!Helper.ZNetSceneAwake()) {
			return;
		}

		ChiliPepperBush(SetupPrefabs._cookingBundle.LoadAsset<GameObject>("BCA_ChiliPepperPlant")
			.GetComponent<DropOnDestroyed>());
		Griller(SetupPrefabs._cookingBundle.LoadAsset<GameObject>("BCA_Griller")
			.GetComponent<CookingStation>());
		LargeGriller(SetupPrefabs._cookingBundle.LoadAsset<GameObject>("BCA_LargeMeat_Griller")
			.GetComponent<CookingStation>());
		TomatoBush(SetupPrefabs._cookingBundle.LoadAsset<GameObject>("BCA_TomatoPlant")
			.GetComponent<DropOnDestroyed>());
		// The wild tomato and wild chili prefabs get the same single-Wood drop list as the
		// cultivated plants.
		TomatoBush(SetupPrefabs._cookingBundle.LoadAsset<GameObject>("BCA_Wild_Tomato")
			.GetComponent<DropOnDestroyed>());
		ChiliPepperBush(SetupPrefabs._cookingBundle.LoadAsset<GameObject>("BCA_Wild_ChiliPepper")
			.GetComponent<DropOnDestroyed>());
		Pickable tomato = SetupPrefabs._cookingBundle.LoadAsset<GameObject>("BCA_TomatoPlant").GetComponent<Pickable>();
		// Sets the current value now and again on each change, so the tomato plant prefab's
		// Pickable follows the Regrow Time setting; the lambda captures the component loaded on
		// the line above.
		ConfigSetup._tomatoSaplingRegrowTime.SettingChanged += (_, _) => tomato.m_respawnTimeMinutes = ConfigSetup._tomatoSaplingRegrowTime.Value;
		tomato.m_respawnTimeMinutes = ConfigSetup._tomatoSaplingRegrowTime.Value;
		Pickable chili = SetupPrefabs._cookingBundle.LoadAsset<GameObject>("BCA_ChiliPepperPlant").GetComponent<Pickable>();
		ConfigSetup._chiliSaplingRegrowTime.SettingChanged += (_, _) => chili.m_respawnTimeMinutes = ConfigSetup._chiliSaplingRegrowTime.Value;
		chili.m_respawnTimeMinutes = ConfigSetup._chiliSaplingRegrowTime.Value;
	}

	/// <summary>
	/// Converts seven raw vanilla meats and fish to their cooked forms at 25 seconds each; Coal is
	/// both the fuel and what overcooked food turns into.
	/// </summary>
	private static void Griller(CookingStation cookingStation) {
		cookingStation.m_overCookedItem = _zNetScene.GetPrefab("Coal").GetComponent<ItemDrop>();
		cookingStation.m_conversion = new List<CookingStation.ItemConversion>(7) {
			new() {
				m_from = _zNetScene.GetPrefab("RawMeat").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("CookedMeat").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			},
			new() {
				m_from = _zNetScene.GetPrefab("NeckTail").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("NeckTailGrilled").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			},
			new() {
				m_from = _zNetScene.GetPrefab("FishRaw").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("FishCooked").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			},
			new() {
				m_from = _zNetScene.GetPrefab("DeerMeat").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("CookedDeerMeat").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			},
			new() {
				m_from = _zNetScene.GetPrefab("WolfMeat").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("CookedWolfMeat").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			},
			new() {
				m_from = _zNetScene.GetPrefab("ChickenMeat").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("CookedChickenMeat").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			},
			new() {
				m_from = _zNetScene.GetPrefab("HareMeat").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("CookedHareMeat").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			}
		};
		cookingStation.m_fuelItem = _zNetScene.GetPrefab("Coal").GetComponent<ItemDrop>();
		// The smoke spawner under the fire object, found even while inactive, is enabled only when
		// Plugin._enableSmoke is On at the moment Init runs.
		cookingStation.m_haveFireObject.GetComponentInChildren<SmokeSpawner>(true).enabled =
			Plugin._enableSmoke.Value == Toggle.On;
	}

	/// <summary>
	/// Same setup as Griller, but only lox meat and serpent meat are converted, also at 25 seconds
	/// each.
	/// </summary>
	private static void LargeGriller(CookingStation cookingStation) {
		cookingStation.m_overCookedItem = _zNetScene.GetPrefab("Coal").GetComponent<ItemDrop>();
		cookingStation.m_conversion = new List<CookingStation.ItemConversion>(2) {
			new() {
				m_from = _zNetScene.GetPrefab("LoxMeat").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("CookedLoxMeat").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			},
			new() {
				m_from = _zNetScene.GetPrefab("SerpentMeat").GetComponent<ItemDrop>(),
				m_to = _zNetScene.GetPrefab("SerpentMeatCooked").GetComponent<ItemDrop>(),
				m_cookTime = 25f
			}
		};
		cookingStation.m_fuelItem = _zNetScene.GetPrefab("Coal").GetComponent<ItemDrop>();
		cookingStation.m_haveFireObject.GetComponentInChildren<SmokeSpawner>(true).enabled =
			Plugin._enableSmoke.Value == Toggle.On;
	}

	private static void ChiliPepperBush(DropOnDestroyed dod) {
		// Replaces the whole drop list with one entry of exactly one Wood, looked up through
		// ObjectDB.instance.
		dod.m_dropWhenDestroyed.m_drops = new List<DropTable.DropData>(1) {
			new() {
				m_item = ObjectDB.instance.GetItemPrefab("Wood"),
				m_stackMin = 1, m_stackMax = 1, m_weight = .0f,
				m_dontScale = false
			}
		};
	}

	/// <summary>
	/// Identical to ChiliPepperBush; the tomato prefabs get the same single-Wood drop list.
	/// </summary>
	private static void TomatoBush(DropOnDestroyed dod) {
		dod.m_dropWhenDestroyed.m_drops = new List<DropTable.DropData>(1) {
			new() {
				m_item = ObjectDB.instance.GetItemPrefab("Wood"),
				m_stackMin = 1, m_stackMax = 1, m_weight = .0f,
				m_dontScale = false
			}
		};
	}
}
