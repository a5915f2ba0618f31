/*
 * Runs PieceSetup.Init after every ZNetScene.Awake, adjusting the bundle prefabs.
 */
using HarmonyLib;
using CookingAdditions.Functions;
using UnityEngine;
namespace CookingAdditions.Patches; 

[HarmonyPatch(typeof(ZNetScene), nameof(ZNetScene.Awake))]
public class ZNetScenePatch {
	public static void Postfix(ZNetScene __instance) {
		PieceSetup.Init();
	}
}
