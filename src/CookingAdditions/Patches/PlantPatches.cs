/*
 * After each Plant.Awake, owned sapling instances take their grow times from the chili or tomato
 * sapling config entries.
 */
using CookingAdditions.Functions;
using HarmonyLib;
namespace CookingAdditions.Patches; 

[HarmonyPatch(typeof(Plant), nameof(Plant.Awake))]
public class PlantPatches {
    private static void Postfix(Plant __instance, ref float ___m_growTime, ref float ___m_growTimeMax) {
        // Skips plants without a valid network view and those another client owns, so only the
        // owner writes these fields.
        if (__instance == null || !__instance.m_nview.IsValid() || !__instance.m_nview.IsOwner()) {
            return;
        }

        if (__instance.m_name.Contains("chilipepper_sapling")) {
            // The ref parameter sets the field now, while the handler captures this plant so later
            // config changes reach it too; matching is by substring of m_name.
            ConfigSetup._chiliSaplingGrowTime.SettingChanged += (_, _) => __instance.m_growTime = ConfigSetup._chiliSaplingGrowTime.Value;
            ___m_growTime = ConfigSetup._chiliSaplingGrowTime.Value;
            ConfigSetup._chiliSaplingGrowTimeMax.SettingChanged += (_, _) => __instance.m_growTimeMax = ConfigSetup._chiliSaplingGrowTimeMax.Value;
            ___m_growTimeMax = ConfigSetup._chiliSaplingGrowTimeMax.Value;
        }

        if (__instance.m_name.Contains("tomato_sapling")) {
            ConfigSetup._tomatoSaplingGrowTime.SettingChanged += (_, _) => __instance.m_growTime = ConfigSetup._tomatoSaplingGrowTime.Value;
            ___m_growTime = ConfigSetup._tomatoSaplingGrowTime.Value;
            ConfigSetup._tomatoSaplingGrowTimeMax.SettingChanged += (_, _) => __instance.m_growTimeMax = ConfigSetup._tomatoSaplingGrowTimeMax.Value;
            ___m_growTimeMax = ConfigSetup._tomatoSaplingGrowTimeMax.Value;
        }
    }
}
