using CookingAdditions.Utilities;
using UnityEngine;
using static CookingAdditions.Utilities.Helper;
using static CookingAdditions.Functions.PieceSetup;
using static CookingAdditions.Functions.PrefabSetup;

namespace CookingAdditions.Functions;

/// <summary>
/// Registers every prefab from PrefabSetup with ZNetScene, items included, and separately the
/// effect prefabs from the bundle.
/// </summary>
public static class RegisterPrefabsToZNetScene
{
    private static ZNetScene _zNetScene => ZNetScene.instance;

    public static void Init()
    {
        // Returns without registering anything unless ZNetSceneAwake reports true.
        if (!ZNetSceneAwake()) return;
        _zNetScene.AddClonedObject(_boiledEgg,             true);
        _zNetScene.AddClonedObject(_chickenSoup,           true);
        _zNetScene.AddClonedObject(_chiliPepper,           true);
        _zNetScene.AddClonedObject(_chiliPepperPlant,      true);
        // Drop setup goes on the plant's DropOnDestroyed component. The wild plants below reuse
        // the same ChiliPepperBush and TomatoBush setup as the cultivated ones.
        ChiliPepperBush(_chiliPepperPlant.GetComponent<DropOnDestroyed>());
        _zNetScene.AddClonedObject(_chiliPepperSapling,    true);
        _zNetScene.AddClonedObject(_chiliPepperSeeds,      true);
        _zNetScene.AddClonedObject(_cookingPot,            true);
        _zNetScene.AddClonedObject(_fishSoup,              true);
        _zNetScene.AddClonedObject(_griller,               true);
        // The griller and the large griller each get their own CookingStation setup.
        Griller(_griller.GetComponent<CookingStation>());
        _zNetScene.AddClonedObject(_largeGriller,          true);
        LargeGriller(_largeGriller.GetComponent<CookingStation>());
        _zNetScene.AddClonedObject(_meatSoup,              true);
        _zNetScene.AddClonedObject(_spicyMeatPlatter,      true);
        _zNetScene.AddClonedObject(_spicyMeatSupreme,      true);
        _zNetScene.AddClonedObject(_spicySerpentMeat,      true);
        _zNetScene.AddClonedObject(_sweetNSpicyFish,       true);
        _zNetScene.AddClonedObject(_tomato,                true);
        _zNetScene.AddClonedObject(_tomatoPlant,           true);
        TomatoBush(_tomatoPlant.GetComponent<DropOnDestroyed>());
        _zNetScene.AddClonedObject(_tomatoSapling,         true);
        _zNetScene.AddClonedObject(_tomatoSeeds,           true);
        _zNetScene.AddClonedObject(_tomatoSoup,            true);
        _zNetScene.AddClonedObject(_veggieSoup,            true);
        _zNetScene.AddClonedObject(_wildTomato,            true);
        TomatoBush(_wildTomato.GetComponent<DropOnDestroyed>());
        _zNetScene.AddClonedObject(_wildChiliPepper,       true);
        ChiliPepperBush(_wildChiliPepper.GetComponent<DropOnDestroyed>());
    }

    /// <summary>
    /// Loads effect assets by name straight from the bundle without storing them. PrefabSetup.Init
    /// must already have run so that _cookingBundle is set. Each name must match the bundle asset
    /// exactly, including case.
    /// </summary>
    public static void Effects()
    {
        // Same guard as Init: nothing is loaded or registered unless ZNetSceneAwake reports true.
        if (!ZNetSceneAwake()) return;
        var oven = _cookingBundle.LoadAsset<GameObject>("bca_fx_oven_add_wood");
        _zNetScene.AddClonedObject(oven, true);
        var cultivator = _cookingBundle.LoadAsset<GameObject>("bca_sfx_build_cultivator");
        _zNetScene.AddClonedObject(cultivator, true);
        var metalHammer = _cookingBundle.LoadAsset<GameObject>("bca_sfx_build_hammer_metal");
        _zNetScene.AddClonedObject(metalHammer, true);
        var bushHit = _cookingBundle.LoadAsset<GameObject>("bca_sfx_bush_hit");
        _zNetScene.AddClonedObject(bushHit, true);
        var cookingDone = _cookingBundle.LoadAsset<GameObject>("bca_sfx_cooking_station_done");
        _zNetScene.AddClonedObject(cookingDone, true);
        var cookingTake = _cookingBundle.LoadAsset<GameObject>("bca_sfx_cooking_station_take");
        _zNetScene.AddClonedObject(cookingTake, true);
        var guiPot = _cookingBundle.LoadAsset<GameObject>("bca_sfx_gui_craftitem_cauldron");
        _zNetScene.AddClonedObject(guiPot, true);
        var guiPotEnd = _cookingBundle.LoadAsset<GameObject>("bca_sfx_gui_craftitem_cauldron_end");
        _zNetScene.AddClonedObject(guiPotEnd, true);
        var pickablePick = _cookingBundle.LoadAsset<GameObject>("bca_sfx_pickable_pick");
        _zNetScene.AddClonedObject(pickablePick, true);
        var rockHit = _cookingBundle.LoadAsset<GameObject>("bca_sfx_rock_hit");
        _zNetScene.AddClonedObject(rockHit, true);
        var woodDestroyed = _cookingBundle.LoadAsset<GameObject>("bca_sfx_wood_destroyed");
        _zNetScene.AddClonedObject(woodDestroyed, true);
        var smokeBall = _cookingBundle.LoadAsset<GameObject>("bca_SmokeBall");
        _zNetScene.AddClonedObject(smokeBall, true);
        var bushDestroyed = _cookingBundle.LoadAsset<GameObject>("bca_vfx_bush_destroyed");
        _zNetScene.AddClonedObject(bushDestroyed, true);
        var leafPuff = _cookingBundle.LoadAsset<GameObject>("bca_vfx_bush_leaf_puff");
        _zNetScene.AddClonedObject(leafPuff, true);
        var transform = _cookingBundle.LoadAsset<GameObject>("bca_vfx_cooking_station_transform");
        _zNetScene.AddClonedObject(transform, true);
        var pick = _cookingBundle.LoadAsset<GameObject>("bca_vfx_pickable_pick");
        _zNetScene.AddClonedObject(pick, true);
        var placeCauldron = _cookingBundle.LoadAsset<GameObject>("bca_vfx_Place_cauldron");
        _zNetScene.AddClonedObject(placeCauldron, true);
        var placeWoodPole = _cookingBundle.LoadAsset<GameObject>("bca_vfx_Place_wood_pole");
        _zNetScene.AddClonedObject(placeWoodPole, true);
        var sawDust = _cookingBundle.LoadAsset<GameObject>("bca_vfx_SawDust");
        _zNetScene.AddClonedObject(sawDust, true);
        var turnipGrow = _cookingBundle.LoadAsset<GameObject>("bca_vfx_turnip_grow");
        _zNetScene.AddClonedObject(turnipGrow, true);
    }
}
