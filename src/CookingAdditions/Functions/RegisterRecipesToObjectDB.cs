/*
 * Builds the cooking additions' recipes and building costs and passes them to Helper to register
 * in the game's object database. Init does nothing unless both ObjectDB and ZNetScene report
 * awake; otherwise it calls one builder per item in a fixed sequence. The food builders each
 * create a new Recipe whose result comes from a PrefabSetup prefab and whose station is the
 * cooking pot. The three station builders edit the Piece on an existing prefab so it is built at
 * the workbench and listed under the hammer. Ingredient names and counts come from ConfigSetup
 * strings split on colons or spaces, while the two saplings cost one of their own seeds and go to
 * the cultivator.
 */
using System;
using CookingAdditions.Utilities;
using UnityEngine;

namespace CookingAdditions.Functions;

/// <summary>
/// Holds no state beyond the two singleton accessors. Every builder writes into prefab components
/// or into a freshly created Recipe, so a second Init call creates new Recipe objects and
/// overwrites the piece costs again; what happens to recipes registered earlier depends on Helper.
/// </summary>
public static class RegisterRecipesToObjectDB
{
    /// <summary>
    /// Both accessors read the singleton on every access instead of caching it, so they always
    /// return the instance current at call time. Init checks readiness before any builder touches
    /// them.
    /// </summary>
    private static ZNetScene _zNetScene => ZNetScene.instance;
    private static ObjectDB _objectDB => ObjectDB.instance;

    /// <summary>
    /// Returns silently with nothing built or registered when either database is not ready. Nothing
    /// here retries, so the items appear only if Init is called again after both are awake.
    /// </summary>
    public static void Init()
    {
        // ObjectDB is needed by every config-driven builder, for GetItemPrefab lookups of
        // ingredient names, and it is passed to each Helper call.
        if (!Helper.ObjectDBAwake()) return;
        // ZNetScene is used only by the three station builders to look up the workbench prefab by
        // name, but the check guards the whole sequence.
        if (!Helper.ZNetSceneAwake()) return;
        
        // Food recipes are built first. Each reads the CraftingStation component of the cooking
        // pot prefab. CookingPot() later changes only that prefab's Piece, so recipes built before
        // it still point at the same station component.
        BoiledEgg();
        ChickenSoup();
        CookingPot();
        FishSoup();
        Griller();
        LargeGriller();
        MeatSoup();
        SpicyMeatPlatter();
        SpicyMeatSupreme();
        SpicySerpentMeat();
        SweetNSpicyFish();
        TomatoSoup();
        VeggieSoup();
        
        // The saplings come last and parse no config. Any malformed ingredient setting above
        // throws out of Init before they are reached, leaving both saplings and all later builders
        // unregistered.
        ChiliPepperSapling();
        TomatoSapling();
    }
    
    /// <summary>
    /// This recipe has a single ingredient, and it is the only recipe here whose output count comes
    /// from config rather than being fixed at 1. For example, a craft-amount setting of 3 gives
    /// m_amount 3, so three eggs are produced per craft.
    /// </summary>
    private static void BoiledEgg()
    {
        // A new ScriptableObject is created on each call; no Recipe instance is kept or reused
        // between Init runs.
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_BoiledEgg";
        recipe.m_item = PrefabSetup._boiledEgg.GetComponent<ItemDrop>();
        recipe.m_amount = ConfigSetup._boiledEggCraftAmount.Value;
        // The enable flag and the amount are copied into the recipe when it is built. Changing
        // either config value afterwards has no effect on this Recipe until the builder runs
        // again, and the same holds for every food builder below.
        recipe.m_enabled = ConfigSetup._boiledEggEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        // Every food recipe in this class uses this same station, taken from the cooking pot
        // prefab prepared in PrefabSetup.
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();
        // This builder sets the repair station, station level and one-ingredient mode explicitly,
        // as FishSoup and MeatSoup do. The other food builders leave these three fields at
        // whatever values CreateInstance gives them.
        recipe.m_repairStation = null;
        recipe.m_minStationLevel = 1;
        recipe.m_requireOnlyOneIngredient = false;

        // Splitting on both ':' and ' ' accepts "Name:2" or "Name 2", giving ["Name","2"]. Empty
        // entries are kept, so "Name: 2" gives ["Name","","2"] and int.Parse on index 1 throws
        // FormatException. A value with no separator leaves only index 0, so reading index 1
        // throws IndexOutOfRangeException.
        var _boiledEggMat = ConfigSetup._boiledEggMat.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                // Index 0 must be the exact prefab name ObjectDB knows. Index 1 is the count, and
                // any tokens after it are ignored for recipes. m_recover is fixed to true for
                // every recipe ingredient.
                m_resItem = _objectDB.GetItemPrefab(_boiledEggMat[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_boiledEggMat[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            }
        };
        
        // The finished recipe goes only to Helper; this class keeps no reference to it.
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// A four-ingredient recipe with a fixed output of one. The first ingredient is a flat cost,
    /// while the other three each set m_amountPerLevel to 1. In every other recipe here, at most
    /// the fourth ingredient does that.
    /// </summary>
    private static void ChickenSoup()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_ChickenSoup";
        recipe.m_item = PrefabSetup._chickenSoup.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._chickenSoupEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();

        // Each of the four settings is split on its own. One malformed line throws before the
        // resource array is assigned and before AddRecipe, so this recipe is never registered.
        var _chickenSoupMat1 = ConfigSetup._chickenSoupMat1.Value.Split(':', ' ');
        var _chickenSoupMat2 = ConfigSetup._chickenSoupMat2.Value.Split(':', ' ');
        var _chickenSoupMat3 = ConfigSetup._chickenSoupMat3.Value.Split(':', ' ');
        var _chickenSoupMat4 = ConfigSetup._chickenSoupMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                // The resources follow the four settings one to one, Mat1 through Mat4. Here Mat1
                // is the only entry whose m_amountPerLevel stays 0.
                m_resItem = _objectDB.GetItemPrefab(_chickenSoupMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_chickenSoupMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_chickenSoupMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_chickenSoupMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_chickenSoupMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_chickenSoupMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_chickenSoupMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_chickenSoupMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// Edits the cooking pot prefab's existing Piece in place instead of creating a new object. The
    /// cost written here lives on the same prefab that PrefabSetup holds and that the food recipes
    /// use as their station.
    /// </summary>
    private static void CookingPot()
    {
        Piece piece = PrefabSetup._cookingPot.GetComponent<Piece>();
        // Sets the base game's workbench as the station needed to build this piece. The prefab is
        // looked up by name through ZNetScene, which is why Init waits for ZNetScene.
        piece.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

        // Station settings carry a third token. For example, "Name:5:true" splits to
        // ["Name","5","true"], giving five of Name with m_recover true. bool.Parse accepts true or
        // false in any letter case and throws on other text. A missing third token throws
        // IndexOutOfRangeException.
        var _cookingPotMat1 = ConfigSetup._cookingPotMat1.Value.Split(':', ' ');
        var _cookingPotMat2 = ConfigSetup._cookingPotMat2.Value.Split(':', ' ');
        piece.m_resources = new[]
        {
            new Piece.Requirement
            {
                // Unlike the food recipes, where m_recover is always true, station materials take
                // it from config. m_amountPerLevel is 0 for every station material.
                m_resItem = _objectDB.GetItemPrefab(_cookingPotMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_cookingPotMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = bool.Parse(_cookingPotMat1[2])
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_cookingPotMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_cookingPotMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = bool.Parse(_cookingPotMat2[2])
            }
        };
        
        // Registers the edited piece under the hammer through Helper, passing ObjectDB together
        // with the prefab.
        Helper.AddToHammer(_objectDB, PrefabSetup._cookingPot, true);
    }
    /// <summary>
    /// Same layout as MeatSoup: four flat ingredients with m_amountPerLevel 0, the three optional
    /// fields set explicitly, and an output fixed at one.
    /// </summary>
    private static void FishSoup()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_FishSoup";
        recipe.m_item = PrefabSetup._fishSoup.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._fishSoupEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();
        recipe.m_repairStation = null;
        recipe.m_minStationLevel = 1;
        recipe.m_requireOnlyOneIngredient = false;

        // Each setting is read in "Name:Amount" form; only indexes 0 and 1 are used.
        var _fishSoupMat1 = ConfigSetup._fishSoupMat1.Value.Split(':', ' ');
        var _fishSoupMat2 = ConfigSetup._fishSoupMat2.Value.Split(':', ' ');
        var _fishSoupMat3 = ConfigSetup._fishSoupMat3.Value.Split(':', ' ');
        var _fishSoupMat4 = ConfigSetup._fishSoupMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_fishSoupMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_fishSoupMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_fishSoupMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_fishSoupMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_fishSoupMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_fishSoupMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_fishSoupMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_fishSoupMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// A three-material station following the same steps as CookingPot: set the workbench as
    /// station, parse three settings with a recover flag as the third token, then register under
    /// the hammer.
    /// </summary>
    private static void Griller()
    {
        Piece piece = PrefabSetup._griller.GetComponent<Piece>();
        // The workbench lookup is repeated in each station builder rather than shared, so each
        // builder reads the prefab at the moment it runs.
        piece.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();

        // For example, "Name:4:false" gives m_amount 4 with m_recover false for the first
        // material.
        var _grillerMat1 = ConfigSetup._grillerMat1.Value.Split(':', ' ');
        var _grillerMat2 = ConfigSetup._grillerMat2.Value.Split(':', ' ');
        var _grillerMat3 = ConfigSetup._grillerMat3.Value.Split(':', ' ');

        piece.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_grillerMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_grillerMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = bool.Parse(_grillerMat1[2])
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_grillerMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_grillerMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = bool.Parse(_grillerMat2[2])
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_grillerMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_grillerMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = bool.Parse(_grillerMat3[2])
            }
        };

        // Registered under the hammer, like the cooking pot.
        Helper.AddToHammer(_objectDB, PrefabSetup._griller, true);
    }
    /// <summary>
    /// Same structure as Griller, but it reads its own three settings and edits the large griller
    /// prefab.
    /// </summary>
    private static void LargeGriller()
    {
        Piece piece = PrefabSetup._largeGriller.GetComponent<Piece>();
        piece.m_craftingStation = _zNetScene.GetPrefab("piece_workbench").GetComponent<CraftingStation>();
        
        // If any of these three settings lacks its third token, bool.Parse is never reached; the
        // index read throws first and stops Init before MeatSoup and every later builder.
        var _largeGrillerMat1 = ConfigSetup._largeGrillerMat1.Value.Split(':', ' ');
        var _largeGrillerMat2 = ConfigSetup._largeGrillerMat2.Value.Split(':', ' ');
        var _largeGrillerMat3 = ConfigSetup._largeGrillerMat3.Value.Split(':', ' ');
        
        piece.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_largeGrillerMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_largeGrillerMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = bool.Parse(_largeGrillerMat1[2])
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_largeGrillerMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_largeGrillerMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = bool.Parse(_largeGrillerMat2[2])
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_largeGrillerMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_largeGrillerMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = bool.Parse(_largeGrillerMat3[2])
            }
        };
        
        Helper.AddToHammer(_objectDB, PrefabSetup._largeGriller, true);
    }
    /// <summary>
    /// Four flat ingredients with the three optional fields set explicitly, matching FishSoup.
    /// </summary>
    private static void MeatSoup()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_MeatSoup";
        recipe.m_item = PrefabSetup._meatSoup.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._meatSoupEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();
        recipe.m_repairStation = null;
        recipe.m_minStationLevel = 1;
        recipe.m_requireOnlyOneIngredient = false;

        // All four settings must resolve through GetItemPrefab; a name absent from ObjectDB makes
        // this recipe fail to build.
        var _meatSoupMat1 = ConfigSetup._meatSoupMat1.Value.Split(':', ' ');
        var _meatSoupMat2 = ConfigSetup._meatSoupMat2.Value.Split(':', ' ');
        var _meatSoupMat3 = ConfigSetup._meatSoupMat3.Value.Split(':', ' ');
        var _meatSoupMat4 = ConfigSetup._meatSoupMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_meatSoupMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_meatSoupMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_meatSoupMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_meatSoupMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_meatSoupMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_meatSoupMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_meatSoupMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_meatSoupMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// SpicyMeatPlatter, SpicyMeatSupreme, SpicySerpentMeat, SweetNSpicyFish, TomatoSoup and
    /// VeggieSoup share one layout. Each has three flat ingredients and a fourth with
    /// m_amountPerLevel 1, and each leaves the repair station, station level and one-ingredient
    /// mode at their CreateInstance values.
    /// </summary>
    private static void SpicyMeatPlatter()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_SpicyMeatPlatter";
        recipe.m_item = PrefabSetup._spicyMeatPlatter.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._spicyMeatPlatterEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();

        var _spicyMeatPlatterMat1 = ConfigSetup._spicyMeatPlatterMat1.Value.Split(':', ' ');
        var _spicyMeatPlatterMat2 = ConfigSetup._spicyMeatPlatterMat2.Value.Split(':', ' ');
        var _spicyMeatPlatterMat3 = ConfigSetup._spicyMeatPlatterMat3.Value.Split(':', ' ');
        var _spicyMeatPlatterMat4 = ConfigSetup._spicyMeatPlatterMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                // Only the fourth entry below scales per level. For example, with Mat4 set to
                // "Name:2", that requirement gets m_amount 2 and m_amountPerLevel 1, while the
                // first three stay constant.
                m_resItem = _objectDB.GetItemPrefab(_spicyMeatPlatterMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicyMeatPlatterMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicyMeatPlatterMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicyMeatPlatterMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicyMeatPlatterMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicyMeatPlatterMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicyMeatPlatterMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicyMeatPlatterMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// Same layout as SpicyMeatPlatter, reading its own four settings and producing the supreme
    /// prefab from PrefabSetup.
    /// </summary>
    private static void SpicyMeatSupreme()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_SpicyMeatSupreme";
        recipe.m_item = PrefabSetup._spicyMeatSupreme.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._spicyMeatSupremeEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();

        var _spicyMeatSupremeMat1 = ConfigSetup._spicyMeatSupremeMat1.Value.Split(':', ' ');
        var _spicyMeatSupremeMat2 = ConfigSetup._spicyMeatSupremeMat2.Value.Split(':', ' ');
        var _spicyMeatSupremeMat3 = ConfigSetup._spicyMeatSupremeMat3.Value.Split(':', ' ');
        var _spicyMeatSupremeMat4 = ConfigSetup._spicyMeatSupremeMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicyMeatSupremeMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicyMeatSupremeMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicyMeatSupremeMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicyMeatSupremeMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicyMeatSupremeMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicyMeatSupremeMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicyMeatSupremeMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicyMeatSupremeMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// Same layout as SpicyMeatPlatter, with the fourth ingredient scaling per level.
    /// </summary>
    private static void SpicySerpentMeat()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_SpicySerpentMeat";
        recipe.m_item = PrefabSetup._spicySerpentMeat.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._spicySerpentMeatEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();

        var _spicySerpentMeatMat1 = ConfigSetup._spicySerpentMeatMat1.Value.Split(':', ' ');
        var _spicySerpentMeatMat2 = ConfigSetup._spicySerpentMeatMat2.Value.Split(':', ' ');
        var _spicySerpentMeatMat3 = ConfigSetup._spicySerpentMeatMat3.Value.Split(':', ' ');
        var _spicySerpentMeatMat4 = ConfigSetup._spicySerpentMeatMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicySerpentMeatMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicySerpentMeatMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicySerpentMeatMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicySerpentMeatMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicySerpentMeatMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicySerpentMeatMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_spicySerpentMeatMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_spicySerpentMeatMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// Same layout as SpicyMeatPlatter, reading its own four settings.
    /// </summary>
    private static void SweetNSpicyFish()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_SweetNSpicyFish";
        recipe.m_item = PrefabSetup._sweetNSpicyFish.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._sweetNSpicyFishEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();

        var _sweetNSpicyFishMat1 = ConfigSetup._sweetNSpicyFishMat1.Value.Split(':', ' ');
        var _sweetNSpicyFishMat2 = ConfigSetup._sweetNSpicyFishMat2.Value.Split(':', ' ');
        var _sweetNSpicyFishMat3 = ConfigSetup._sweetNSpicyFishMat3.Value.Split(':', ' ');
        var _sweetNSpicyFishMat4 = ConfigSetup._sweetNSpicyFishMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_sweetNSpicyFishMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_sweetNSpicyFishMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_sweetNSpicyFishMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_sweetNSpicyFishMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_sweetNSpicyFishMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_sweetNSpicyFishMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_sweetNSpicyFishMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_sweetNSpicyFishMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// Same layout as SpicyMeatPlatter. The enable flag and the four ingredient strings are all
    /// read from the tomato soup settings.
    /// </summary>
    private static void TomatoSoup()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_TomatoSoup";
        recipe.m_item = PrefabSetup._tomatoSoup.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._tomatoSoupEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();

        var _tomatoSoupMat1 = ConfigSetup._tomatoSoupMat1.Value.Split(':', ' ');
        var _tomatoSoupMat2 = ConfigSetup._tomatoSoupMat2.Value.Split(':', ' ');
        var _tomatoSoupMat3 = ConfigSetup._tomatoSoupMat3.Value.Split(':', ' ');
        var _tomatoSoupMat4 = ConfigSetup._tomatoSoupMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_tomatoSoupMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_tomatoSoupMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_tomatoSoupMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_tomatoSoupMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_tomatoSoupMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_tomatoSoupMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_tomatoSoupMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_tomatoSoupMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// The last food recipe in Init's sequence, with the same layout as SpicyMeatPlatter.
    /// </summary>
    private static void VeggieSoup()
    {
        Recipe recipe = ScriptableObject.CreateInstance<Recipe>();
        recipe.name = "Recipe_OBROVIO_VeggieSoup";
        recipe.m_item = PrefabSetup._veggieSoup.GetComponent<ItemDrop>();
        recipe.m_amount = 1;
        recipe.m_enabled = ConfigSetup._veggieSoupEnable.Value;
        recipe.m_qualityResultAmountMultiplier = 1;
        recipe.m_craftingStation = PrefabSetup._cookingPot.GetComponent<CraftingStation>();

        var _veggieSoupMat1 = ConfigSetup._veggieSoupMat1.Value.Split(':', ' ');
        var _veggieSoupMat2 = ConfigSetup._veggieSoupMat2.Value.Split(':', ' ');
        var _veggieSoupMat3 = ConfigSetup._veggieSoupMat3.Value.Split(':', ' ');
        var _veggieSoupMat4 = ConfigSetup._veggieSoupMat4.Value.Split(':', ' ');
        recipe.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_veggieSoupMat1[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_veggieSoupMat1[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_veggieSoupMat2[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_veggieSoupMat2[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_veggieSoupMat3[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_veggieSoupMat3[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = true
            },
            new Piece.Requirement
            {
                m_resItem = _objectDB.GetItemPrefab(_veggieSoupMat4[0]).GetComponent<ItemDrop>(),
                m_amount = int.Parse(_veggieSoupMat4[1]),
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 1,
                m_recover = true
            }
        };
        
        Helper.AddRecipe(_objectDB, recipe, true);
    }
    /// <summary>
    /// A plantable piece with no crafting station. Its only cost is one seed taken straight from a
    /// PrefabSetup prefab, so no config string or ObjectDB name lookup is involved.
    /// </summary>
    private static void ChiliPepperSapling()
    {
        Piece piece = PrefabSetup._chiliPepperSapling.GetComponent<Piece>();
        // Setting the station to null clears any station stored on the prefab, so this piece has
        // no station requirement.
        piece.m_craftingStation = null;
        piece.m_resources = new[]
        {
            new Piece.Requirement
            {
                // A single seed with m_recover false, unlike the food ingredients, which are
                // always true, and the station materials, which are set by config.
                m_resItem = PrefabSetup._chiliPepperSeeds.GetComponent<ItemDrop>(),
                m_amount = 1,
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = false
            }
        };

        // Listed under the cultivator instead of the hammer, through the matching Helper call.
        Helper.AddToCultivator(_objectDB, PrefabSetup._chiliPepperSapling, true);
    }
    /// <summary>
    /// Mirrors ChiliPepperSapling, using the tomato sapling prefab and tomato seeds.
    /// </summary>
    private static void TomatoSapling()
    {
        Piece piece = PrefabSetup._tomatoSapling.GetComponent<Piece>();
        piece.m_craftingStation = null;
        piece.m_resources = new[]
        {
            new Piece.Requirement
            {
                m_resItem = PrefabSetup._tomatoSeeds.GetComponent<ItemDrop>(),
                m_amount = 1,
                m_extraAmountOnlyOneIngredient = 0,
                m_amountPerLevel = 0,
                m_recover = false
            }
        };

        // The last registration in Init's sequence; it runs only if every builder before it
        // completed without throwing.
        Helper.AddToCultivator(_objectDB, PrefabSetup._tomatoSapling, true);
    }
}
