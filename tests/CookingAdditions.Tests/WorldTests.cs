/*
 * Checks the world the plugin's prefabs make: the grillers' conversions and smoke, the bushes'
 * drops and regrowth, the wild plants' spawn settings, and saplings placed as a player would. Each
 * setting a test changes is put back in finally, since all tests share one started game. Some
 * changes are checked at once, others after the object that reads them wakes again.
 */
using System.Linq;
using CookingAdditions.Functions;
using UnityEngine;
using Xunit;
namespace CookingAdditions.Tests;

[Collection("Game")]
public class WorldTests {
	private static T Prefab<T>(string name) where T : Component => ZNetScene.instance.GetPrefab(name).GetComponent<T>();

	/// <summary>
	/// Searches the fire object and its children, inactive ones included, and reports whether the
	/// first SmokeSpawner found is enabled.
	/// </summary>
	private static bool Smokes(string griller) =>
		Prefab<CookingStation>(griller).m_haveFireObject.GetComponentInChildren<SmokeSpawner>(true).enabled;

	[Fact]
	public void GrillersCookMeatsOnCoalAndSmokeAsSet() {
		CookingStation griller = Prefab<CookingStation>("BCA_Griller");
		Assert.Equal(7, griller.m_conversion.Count);
		CookingStation.ItemConversion meat = griller.m_conversion.Single(c => c.m_from.gameObject.name == "RawMeat");
		Assert.Equal(("CookedMeat", 25f), (meat.m_to.gameObject.name, meat.m_cookTime));
		Assert.Equal(("Coal", "Coal"), (griller.m_fuelItem.gameObject.name, griller.m_overCookedItem.gameObject.name));
		Assert.Equal(new[] { "LoxMeat", "SerpentMeat" },
			Prefab<CookingStation>("BCA_LargeMeat_Griller").m_conversion.Select(c => c.m_from.gameObject.name));
		Assert.True(Smokes("BCA_Griller"));
		try {
			Plugin._enableSmoke.Value = Toggle.Off;
			// Smoke is checked after ZNetScene wakes again, and the switch reaches both grillers,
			// the large one included.
			ZNetScene.instance.Awake();
			Assert.False(Smokes("BCA_Griller"));
			Assert.False(Smokes("BCA_LargeMeat_Griller"));
		} finally {
			Plugin._enableSmoke.Value = Toggle.On;
			ZNetScene.instance.Awake();
		}
	}

	[Fact]
	public void BushesDropWoodAndRegrowInTheSetTime() {
		Assert.All(new[] { "BCA_ChiliPepperPlant", "BCA_TomatoPlant", "BCA_Wild_Tomato", "BCA_Wild_ChiliPepper" },
			plant => Assert.Equal("Wood", Assert.Single(Prefab<DropOnDestroyed>(plant).m_dropWhenDestroyed.m_drops).m_item.name));
		Assert.Equal(10, Prefab<Pickable>("BCA_TomatoPlant").m_respawnTimeMinutes);
		try {
			ConfigSetup._tomatoSaplingRegrowTime.Value = 30;
			ConfigSetup._chiliSaplingRegrowTime.Value = 45;
			// No Awake runs here: the regrow times follow the settings at once, each sapling its
			// own.
			Assert.Equal(30, Prefab<Pickable>("BCA_TomatoPlant").m_respawnTimeMinutes);
			Assert.Equal(45, Prefab<Pickable>("BCA_ChiliPepperPlant").m_respawnTimeMinutes);
		} finally {
			ConfigSetup._tomatoSaplingRegrowTime.Value = 10;
			ConfigSetup._chiliSaplingRegrowTime.Value = 10;
		}
	}

	[Fact]
	public void WildPlantsSpawnAsSet() {
		ZoneSystem.ZoneVegetation tomato = ZoneSystem.instance.m_vegetation.Single(v => v.m_prefab.name == "BCA_Wild_Tomato");
		ZoneSystem.ZoneVegetation chili = ZoneSystem.instance.m_vegetation.Single(v => v.m_prefab.name == "BCA_Wild_ChiliPepper");
		Assert.True(tomato.m_enable);
		// Biome is a flags value: the three biomes set in the config combine into one.
		Assert.Equal(Heightmap.Biome.Meadows | Heightmap.Biome.BlackForest | Heightmap.Biome.Plains, tomato.m_biome);
		Assert.Equal((Heightmap.BiomeArea.Edge, Heightmap.BiomeArea.Median), (tomato.m_biomeArea, chili.m_biomeArea));
		Assert.Equal((32f, 1, 3, 2f), (tomato.m_groupRadius, tomato.m_groupSizeMin, tomato.m_groupSizeMax, tomato.m_max));
		try {
			ConfigSetup._enableWildChili.Value = Toggle.Off;
			// A new ZoneSystem is made so that its vegetation list is checked as a fresh start
			// reads the setting. That list holds tomato first, then chili.
			ZoneSystem zoneSystem = new GameObject("_ZoneSystem").AddComponent<ZoneSystem>();
			zoneSystem.ValidateVegetation();
			Assert.Equal(new[] { true, false }, zoneSystem.m_vegetation.Select(v => v.m_enable));
		} finally {
			ConfigSetup._enableWildChili.Value = Toggle.On;
		}
	}

	[Fact]
	public void PlacedSaplingsGrowInTheSetTimeWhenThisPeersOwn() {
		GameObject prefab = ZNetScene.instance.GetPrefab("BCA_TomatoSapling");
		Plant tomato = Valheim.Place(prefab, true).GetComponent<Plant>();
		Plant chili = Valheim.Place(ZNetScene.instance.GetPrefab("BCA_ChiliPepperSapling"), true).GetComponent<Plant>();
		// Placed with another peer as owner, so this copy is not expected to take the configured
		// times.
		Plant others = Valheim.Place(prefab, false).GetComponent<Plant>();
		Assert.Equal((5000f, 6000f), (tomato.m_growTime, tomato.m_growTimeMax));
		try {
			ConfigSetup._tomatoSaplingGrowTime.Value = 100f;
			ConfigSetup._tomatoSaplingGrowTimeMax.Value = 200f;
			Assert.Equal((100f, 200f), (tomato.m_growTime, tomato.m_growTimeMax));
			Assert.Equal((5000f, 6000f), (chili.m_growTime, chili.m_growTimeMax));
			// The owned tomato follows the new values at once. The chili sapling keeps its own
			// settings, and the copy owned by another peer keeps 10 and 2000 s.
			Assert.Equal((10f, 2000f), (others.m_growTime, others.m_growTimeMax));
		} finally {
			ConfigSetup._tomatoSaplingGrowTime.Value = 5000f;
			ConfigSetup._tomatoSaplingGrowTimeMax.Value = 6000f;
		}
	}
}
