/*
 * Loads the cooking asset bundle and registers its content with ItemManager and PieceManager,
 * using aliases to pick ItemManager's PrefabManager and Configurability and PieceManager's
 * CraftingTable. Init must set _cookingBundle first because FoodItems, Pieces and Others all read
 * it. FoodItems creates the recipe foods, crafted at the mod's own BCA_CookingPot, plus the tomato
 * and chili produce and seeds; Pieces creates the cooking pot, two grillers and two cultivator
 * saplings; Others registers plant and effect prefabs by name. ConfigSetup.Init must have run
 * already, since FoodItems subscribes to the boiled egg craft amount entry.
 */
using UnityEngine;
using ItemManager;
using PrefabManager = ItemManager.PrefabManager;
using PieceManager;
using Configurability = ItemManager.Configurability;
using CraftingTable = PieceManager.CraftingTable;
namespace CookingAdditions.Functions;

public static class SetupPrefabs {
	/// <summary>
	/// Shared with PieceSetup, which loads the plant and griller prefabs from it again to adjust
	/// their components.
	/// </summary>
	public static AssetBundle _cookingBundle;
	
	public static void Init() {
		// Loads the bundle named cookingbundle with the folder argument assets; every Item and
		// BuildPiece below is built from the returned AssetBundle.
		_cookingBundle = PrefabManager.RegisterAssetBundle("cookingbundle", "assets");

		FoodItems();
		Pieces();
		Others();
	}

	private static void FoodItems() {
		// Each recipe item here names BCA_CookingPot, the build piece made in Pieces, as its
		// crafting station at level 1, and lists ingredients by prefab name with counts.
		Item boiledegg = new(_cookingBundle, "BCA_BoiledEgg");
		boiledegg.Crafting.Add("BCA_CookingPot", 1);
		boiledegg.RequiredItems.Add("ChickenEgg", 5);
		// The handler keeps CraftAmount equal to the config value after changes, and the next line
		// sets the starting value; with the default of 5, five ChickenEgg give five boiled eggs.
		ConfigSetup._boiledEggCraftAmount.SettingChanged += (_, _) => boiledegg.CraftAmount = ConfigSetup._boiledEggCraftAmount.Value;
		boiledegg.CraftAmount = ConfigSetup._boiledEggCraftAmount.Value;
		// Full is the widest Configurability used here, against Stats for the tomato and chili
		// produce and Disabled for the seeds.
		boiledegg.Configurable = Configurability.Full;

		Item ChickenSoup = new(_cookingBundle, "BCA_ChickenSoup");
		ChickenSoup.Crafting.Add("BCA_CookingPot", 1);
		ChickenSoup.RequiredItems.Add("CookedChickenMeat", 2);
		ChickenSoup.RequiredItems.Add("Dandelion", 8);
		ChickenSoup.RequiredItems.Add("Onion", 4);
		ChickenSoup.RequiredItems.Add("Mushroom", 6);
		ChickenSoup.Configurable = Configurability.Full;
		
		// No recipe is added; the seed items are consumed as the cost of the sapling build pieces
		// in Pieces.
		Item bca_ChiliPepper = new(_cookingBundle, "BCA_ChiliPepper");
		bca_ChiliPepper.Configurable = Configurability.Stats;
		
		Item bca_ChiliPepperSeeds = new(_cookingBundle, "BCA_ChiliPepperSeeds");
		bca_ChiliPepperSeeds.Configurable = Configurability.Disabled;
		
		Item FishSoup = new(_cookingBundle, "BCA_FishSoup");
		FishSoup.Crafting.Add("BCA_CookingPot", 1);
		FishSoup.RequiredItems.Add("FishCooked", 3);
		// BCA_Tomato and BCA_ChiliPepper are this mod's own items, referenced by prefab name just
		// like the vanilla ingredients.
		FishSoup.RequiredItems.Add("BCA_Tomato", 4);
		FishSoup.RequiredItems.Add("Onion", 2);
		FishSoup.RequiredItems.Add("Mushroom", 6);
		FishSoup.Configurable = Configurability.Full;
		
		Item MeatSoup = new(_cookingBundle, "BCA_MeatSoup");
		MeatSoup.Crafting.Add("BCA_CookingPot", 1);
		MeatSoup.RequiredItems.Add("CookedMeat", 2);
		MeatSoup.RequiredItems.Add("CookedDeerMeat", 2);
		MeatSoup.RequiredItems.Add("Onion", 4);
		MeatSoup.RequiredItems.Add("Mushroom", 6);
		MeatSoup.Configurable = Configurability.Full;
		
		Item SpicyMeatPlatter = new(_cookingBundle, "BCA_SpicyMeatPlatter");
		SpicyMeatPlatter.Crafting.Add("BCA_CookingPot", 1);
		SpicyMeatPlatter.RequiredItems.Add("CookedWolfMeat", 2);
		SpicyMeatPlatter.RequiredItems.Add("CookedMeat", 2);
		SpicyMeatPlatter.RequiredItems.Add("CookedDeerMeat", 2);
		SpicyMeatPlatter.RequiredItems.Add("BCA_ChiliPepper", 12);
		SpicyMeatPlatter.Configurable = Configurability.Full;
		
		Item SpicyMeatSupreme = new(_cookingBundle, "BCA_SpicyMeatSupreme");
		SpicyMeatSupreme.Crafting.Add("BCA_CookingPot", 1);
		SpicyMeatSupreme.RequiredItems.Add("CookedMeat", 6);
		SpicyMeatSupreme.RequiredItems.Add("Onion", 4);
		SpicyMeatSupreme.RequiredItems.Add("BCA_Tomato", 4);
		SpicyMeatSupreme.RequiredItems.Add("BCA_ChiliPepper", 8);
		SpicyMeatSupreme.Configurable = Configurability.Full;
		
		Item SpicySerpentMeat = new(_cookingBundle, "BCA_SpicySerpentMeat");
		SpicySerpentMeat.Crafting.Add("BCA_CookingPot", 1);
		SpicySerpentMeat.RequiredItems.Add("SerpentMeatCooked", 1);
		SpicySerpentMeat.RequiredItems.Add("BCA_Tomato", 4);
		SpicySerpentMeat.RequiredItems.Add("Mushroom", 6);
		SpicySerpentMeat.RequiredItems.Add("BCA_ChiliPepper", 8);
		SpicySerpentMeat.Configurable = Configurability.Full;
		
		Item SweetNspicyFish = new(_cookingBundle, "BCA_SweetNSpicyFish");
		SweetNspicyFish.Crafting.Add("BCA_CookingPot", 1);
		SweetNspicyFish.RequiredItems.Add("FishCooked", 2);
		SweetNspicyFish.RequiredItems.Add("Raspberry", 12);
		SweetNspicyFish.RequiredItems.Add("BCA_Tomato", 4);
		SweetNspicyFish.RequiredItems.Add("BCA_ChiliPepper", 8);
		SweetNspicyFish.Configurable = Configurability.Full;
		
		Item bca_Tomato = new(_cookingBundle, "BCA_Tomato");
		bca_Tomato.Configurable = Configurability.Stats;
		
		Item bca_TomatoSeeds = new(_cookingBundle, "BCA_TomatoSeeds");
		bca_TomatoSeeds.Configurable = Configurability.Disabled;
		
		Item TomatoSoup = new(_cookingBundle, "BCA_TomatoSoup");
		TomatoSoup.Crafting.Add("BCA_CookingPot", 1);
		TomatoSoup.RequiredItems.Add("DeerMeat", 1);
		TomatoSoup.RequiredItems.Add("BCA_Tomato", 8);
		TomatoSoup.RequiredItems.Add("Raspberry", 12);
		TomatoSoup.RequiredItems.Add("Mushroom", 6);
		TomatoSoup.Configurable = Configurability.Full;
		
		Item VeggieSoup = new(_cookingBundle, "BCA_VeggieSoup");
		VeggieSoup.Crafting.Add("BCA_CookingPot", 1);
		VeggieSoup.RequiredItems.Add("Carrot", 2);
		VeggieSoup.RequiredItems.Add("Turnip", 2);
		VeggieSoup.RequiredItems.Add("Onion", 4);
		VeggieSoup.RequiredItems.Add("Mushroom", 8);
		VeggieSoup.Configurable = Configurability.Full;
	}

	private static void Pieces() {
		// Each crafting piece is built at a Workbench, listed in the Crafting build category, and
		// costs metal; the third argument true marks each cost as recovered when the piece is
		// removed.
		BuildPiece cookingPot = new(_cookingBundle, "BCA_CookingPot");
		cookingPot.Crafting.Set(CraftingTable.Workbench);
		cookingPot.Category.Set(BuildPieceCategory.Crafting);
		cookingPot.RequiredItems.Add("Copper", 3, true);
		cookingPot.RequiredItems.Add("Tin", 12, true);
		// AdminOnly false and NoConfig false are set identically on all five pieces.
		cookingPot.SpecialProperties = new SpecialProperties {
			AdminOnly = false,
			NoConfig = false
		};
		// Each piece's Prefab goes to ShaderReplacer.Replace after its BuildPiece is configured,
		// as with every piece in this method.
		ShaderReplacer.Replace(cookingPot.Prefab);
		
		BuildPiece griller = new(_cookingBundle, "BCA_Griller");
		griller.Crafting.Set(CraftingTable.Workbench);
		griller.Category.Set(BuildPieceCategory.Crafting);
		griller.RequiredItems.Add("Copper", 12, true);
		griller.RequiredItems.Add("Tin", 8, true);
		griller.RequiredItems.Add("Coal", 10, true);
		griller.SpecialProperties = new SpecialProperties {
			AdminOnly = false,
			NoConfig = false
		};
		ShaderReplacer.Replace(griller.Prefab);
		
		// The large griller costs more of each material than the griller, 18 copper, 12 tin and 16
		// coal against 12, 8 and 10; PieceSetup.LargeGriller gives it the lox and serpent
		// conversions.
		BuildPiece greatGriller = new(_cookingBundle, "BCA_LargeMeat_Griller");
		greatGriller.Crafting.Set(CraftingTable.Workbench);
		greatGriller.Category.Set(BuildPieceCategory.Crafting);
		greatGriller.RequiredItems.Add("Copper", 18, true);
		greatGriller.RequiredItems.Add("Tin", 12, true);
		greatGriller.RequiredItems.Add("Coal", 16, true);
		greatGriller.SpecialProperties = new SpecialProperties {
			AdminOnly = false,
			NoConfig = false
		};
		ShaderReplacer.Replace(greatGriller.Prefab);

		// Sapling pieces need no crafting station; they are placed with the Cultivator and cost
		// one seed of the matching kind.
		BuildPiece spicy_seeds = new(_cookingBundle, "BCA_ChiliPepperSapling");
		spicy_seeds.Crafting.Set(CraftingTable.None);
		spicy_seeds.Tool.Add("Cultivator");
		spicy_seeds.RequiredItems.Add("BCA_ChiliPepperSeeds", 1, true);
		spicy_seeds.SpecialProperties = new SpecialProperties {
			AdminOnly = false,
			NoConfig = false
		};
		ShaderReplacer.Replace(spicy_seeds.Prefab);
		
		BuildPiece tomato_seeds = new(_cookingBundle, "BCA_TomatoSapling");
		tomato_seeds.Crafting.Set(CraftingTable.None);
		tomato_seeds.Tool.Add("Cultivator");
		tomato_seeds.RequiredItems.Add("BCA_TomatoSeeds", 1, true);
		tomato_seeds.SpecialProperties = new SpecialProperties {
			AdminOnly = false,
			NoConfig = false
		};
		ShaderReplacer.Replace(tomato_seeds.Prefab);
	}

	private static void Others() {
		// Plain prefabs with no Item or BuildPiece wrapper: the cultivated and wild plants that
		// PieceSetup.Init later adjusts, then effect prefabs referenced by name.
		ShaderReplacer.Replace(PrefabManager.RegisterPrefab(_cookingBundle, "BCA_ChiliPepperPlant"));
		ShaderReplacer.Replace(PrefabManager.RegisterPrefab(_cookingBundle, "BCA_TomatoPlant"));
		ShaderReplacer.Replace(PrefabManager.RegisterPrefab(_cookingBundle, "BCA_Wild_Tomato"));
		ShaderReplacer.Replace(PrefabManager.RegisterPrefab(_cookingBundle, "BCA_Wild_ChiliPepper"));
		// The effect prefabs are registered without shader replacement, apart from bca_SmokeBall
		// below.
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_fx_oven_add_wood");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_build_cultivator");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_build_hammer_metal");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_bush_hit");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_cooking_station_done");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_cooking_station_take");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_gui_craftitem_cauldron");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_gui_craftitem_cauldron_end");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_pickable_pick");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_rock_hit");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_sfx_wood_destroyed");
		ShaderReplacer.Replace(PrefabManager.RegisterPrefab(_cookingBundle, "bca_SmokeBall"));
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_vfx_bush_destroyed");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_vfx_bush_leaf_puff");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_vfx_cooking_station_transform");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_vfx_pickable_pick");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_vfx_Place_cauldron");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_vfx_Place_wood_pole");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_vfx_SawDust");
		PrefabManager.RegisterPrefab(_cookingBundle, "bca_vfx_turnip_grow");
	}
}
