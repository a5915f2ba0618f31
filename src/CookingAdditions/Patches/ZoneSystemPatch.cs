/*
 * After ZoneSystem.ValidateVegetation finishes, passes that ZoneSystem instance to
 * VegetationSetup.Init.
 */
using HarmonyLib;
using CookingAdditions.Functions;
namespace CookingAdditions.Patches; 

[HarmonyPatch(typeof(ZoneSystem), nameof(ZoneSystem.ValidateVegetation))]
public class ZoneSystemPatch {
    public static void Postfix(ZoneSystem __instance) {
        VegetationSetup.Init(__instance);
    }
}
