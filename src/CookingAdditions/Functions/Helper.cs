/*
 * Helpers for trimmed localized token lookup and for checking that ZNetScene's prefab registry is
 * populated.
 */
using UnityEngine;

namespace CookingAdditions.Functions; 

public static class Helper {
	public static string Localize(string name) {
		return Localization.instance.Localize(name).Trim();
	}

	public static bool ZNetSceneAwake() {
		return ZNetScene.instance != null &&
		       ZNetScene.instance.m_prefabs.Count != 0 &&
		       ZNetScene.instance.GetPrefab("piece_workbench") != null;
	}
}
