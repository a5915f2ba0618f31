/*
 * Registers wild tomato and chili pepper vegetation with the zone system. Each ZoneVegetation is
 * built from a prefab in the mod's asset bundle and from the current values of its config entries.
 */
using BepInEx.Configuration;
using UnityEngine;
using static Heightmap;
using static CookingAdditions.Functions.ConfigSetup;
namespace CookingAdditions.Functions;

public static class VegetationSetup {
	public static void Init(ZoneSystem zoneSystem) {
		// Each call appends two entries without checking for ones already there, so calling it
		// twice registers each prefab twice.
		zoneSystem.m_vegetation.Add(Vegetation("BCA_Wild_Tomato", _enableWildTomato, _wildTomatoBiome, _wildTomatoBiomeArea,
			_wildTomatoGroupRadius, _wildTomatoGroupSizeMin, _wildTomatoGroupSizeMax, _wildTomatoMax));
		zoneSystem.m_vegetation.Add(Vegetation("BCA_Wild_ChiliPepper", _enableWildChili, _wildChiliBiome, _wildChiliBiomeArea,
			_wildChiliGroupRadius, _wildChiliGroupSizeMin, _wildChiliGroupSizeMax, _wildChiliMax));
	}

	private static ZoneSystem.ZoneVegetation Vegetation(string prefab, ConfigEntry<Toggle> enable, ConfigEntry<Biome> biome,
		ConfigEntry<BiomeArea> biomeArea, ConfigEntry<float> groupRadius, ConfigEntry<int> groupSizeMin,
		ConfigEntry<int> groupSizeMax, ConfigEntry<int> max) {
		// Config values are read only once, here, so a later config change does not reach an entry
		// that was already added.
		return new ZoneSystem.ZoneVegetation {
			m_prefab = SetupPrefabs._cookingBundle.LoadAsset<GameObject>(prefab),
			m_enable = enable.Value == Toggle.On,
			m_biome = biome.Value,
			m_biomeArea = biomeArea.Value,
			m_groupRadius = groupRadius.Value,
			m_groupSizeMin = groupSizeMin.Value,
			m_groupSizeMax = groupSizeMax.Value,
			m_max = max.Value
		};
	}
}
