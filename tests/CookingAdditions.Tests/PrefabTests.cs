/*
 * Checks what the plugin's items and pieces become in the started game: the recipes ObjectDB
 * holds, the tools' piece tables and the prefabs ZNetScene knows. The fixture and its game are
 * shared by every test of the collection. So where a test changes a setting, it rebuilds the
 * recipes and restores both in finally.
 */
using System.Collections.Generic;
using System.Linq;
using CookingAdditions.Functions;
using UnityEngine;
using Xunit;
namespace CookingAdditions.Tests;

[Collection("Game")]
public class PrefabTests {
	/// <summary>
	/// Assert.Single also proves that waking ObjectDB again replaces an item's recipe instead of
	/// adding a second one.
	/// </summary>
	private static Recipe Recipe(string item) => Assert.Single(ObjectDB.instance.m_recipes, recipe => recipe.m_item.gameObject.name == item);

	private static string Costs(IEnumerable<Piece.Requirement> resources) =>
		string.Join(", ", resources.Select(r => $"{r.m_amount} {r.m_resItem.gameObject.name}"));

	private static List<GameObject> Pieces(string tool) =>
		ObjectDB.instance.GetItemPrefab(tool).GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces.m_pieces;

	[Fact]
	public void BoiledEggIsCookedInThePotInTheConfiguredAmount() {
		Recipe boiledEgg = Recipe("BCA_BoiledEgg");
		Assert.Equal("BCA_CookingPot", boiledEgg.m_craftingStation.gameObject.name);
		Assert.Equal(1, boiledEgg.m_minStationLevel);
		Assert.Equal("5 ChickenEgg", Costs(boiledEgg.m_resources));
		Assert.Equal(5, boiledEgg.m_amount);
		try {
			// Recipes are built from the item when ObjectDB wakes, so Awake runs before the new
			// amount is checked.
			ConfigSetup._boiledEggCraftAmount.Value = 2;
			ObjectDB.instance.Awake();
			Assert.Equal(2, Recipe("BCA_BoiledEgg").m_amount);
		} finally {
			ConfigSetup._boiledEggCraftAmount.Value = 5;
			ObjectDB.instance.Awake();
		}
		Assert.Equal("2 CookedChickenMeat, 8 Dandelion, 4 Onion, 6 Mushroom",
			Costs(Recipe("BCA_ChickenSoup").m_resources));
		Assert.All(new[] { "BCA_Tomato", "BCA_TomatoSeeds", "BCA_ChiliPepper", "BCA_ChiliPepperSeeds" },
			item => Assert.NotNull(ObjectDB.instance.GetItemPrefab(item)));
	}

	[Fact]
	public void PotIsBuiltWithTheHammerAndSaplingsWithTheCultivator() {
		Piece cookingPot = ZNetScene.instance.GetPrefab("BCA_CookingPot").GetComponent<Piece>();
		Assert.Contains(cookingPot.gameObject, Pieces("Hammer"));
		Assert.Equal("piece_workbench", cookingPot.m_craftingStation.gameObject.name);
		Assert.Equal(Piece.PieceCategory.Crafting, cookingPot.m_category);
		Assert.Equal("3 Copper, 12 Tin", Costs(cookingPot.m_resources));
		Assert.All(cookingPot.m_resources, resource => Assert.True(resource.m_recover));

		Piece tomatoSapling = ZNetScene.instance.GetPrefab("BCA_TomatoSapling").GetComponent<Piece>();
		Assert.Contains(tomatoSapling.gameObject, Pieces("Cultivator"));
		// A piece with no tool named goes on the Hammer. Its absence there shows that the
		// sapling's only tool is the Cultivator.
		Assert.DoesNotContain(tomatoSapling.gameObject, Pieces("Hammer"));
		// A station is set only for the Workbench table, so null means the sapling needs none.
		Assert.Null(tomatoSapling.m_craftingStation);
		Assert.Equal("1 BCA_TomatoSeeds", Costs(tomatoSapling.m_resources));
	}

	[Fact]
	public void PlantsAndEffectsAreGamePrefabs() {
		string[] others = {
			"BCA_ChiliPepperPlant", "BCA_TomatoPlant", "BCA_Wild_Tomato", "BCA_Wild_ChiliPepper", "bca_fx_oven_add_wood",
			"bca_sfx_build_cultivator", "bca_sfx_build_hammer_metal", "bca_sfx_bush_hit", "bca_sfx_cooking_station_done",
			"bca_sfx_cooking_station_take", "bca_sfx_gui_craftitem_cauldron", "bca_sfx_gui_craftitem_cauldron_end",
			"bca_sfx_pickable_pick", "bca_sfx_rock_hit", "bca_sfx_wood_destroyed", "bca_SmokeBall", "bca_vfx_bush_destroyed",
			"bca_vfx_bush_leaf_puff", "bca_vfx_cooking_station_transform", "bca_vfx_pickable_pick", "bca_vfx_Place_cauldron",
			"bca_vfx_Place_wood_pole", "bca_vfx_SawDust", "bca_vfx_turnip_grow"
		};
		// Plants, wild bushes and effects are looked up by name in ZNetScene, so each must have
		// been registered there.
		Assert.All(others, name => Assert.NotNull(ZNetScene.instance.GetPrefab(name)));
	}
}
