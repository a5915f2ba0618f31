/*
 * Adds the mod's item prefabs to the game's object database and applies each food's stats to its
 * ItemDrop, using the fields PrefabSetup.Init fills, so that Init must have run first. Seeds are
 * added without a stats call, and the placed or growing prefabs are not added here.
 */
using CookingAdditions.Utilities;
using static CookingAdditions.Utilities.Helper;
using static CookingAdditions.Functions.StatsSetup;
using static CookingAdditions.Functions.PrefabSetup;

namespace CookingAdditions.Functions;

public static class RegisterPrefabsToObjectDB
{
    /// <summary>
    /// Reads ObjectDB.instance on every access, so it uses whatever instance exists at the moment
    /// Init runs.
    /// </summary>
    private static ObjectDB _objectDB => ObjectDB.instance;

    public static void Init()
    {
        // When ObjectDBAwake reports false, nothing is added or changed on this call.
        if (!ObjectDBAwake()) return;
        _objectDB.AddClonedObject(_boiledEgg,          true);
        // Each stats method gets the ItemDrop of the prefab just added and is named after that
        // item in StatsSetup.
        BoiledEgg(_boiledEgg.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_chickenSoup,        true);
        ChickenSoup(_chickenSoup.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_chiliPepper,        true);
        ChiliPepper(_chiliPepper.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_chiliPepperSeeds,   true);
        _objectDB.AddClonedObject(_fishSoup,           true);
        FishSoup(_fishSoup.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_meatSoup,           true);
        MeatSoup(_meatSoup.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_spicyMeatPlatter,   true);
        SpicyMeatPlatter(_spicyMeatPlatter.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_spicyMeatSupreme,   true);
        SpicyMeatSupreme(_spicyMeatSupreme.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_spicySerpentMeat,   true);
        SpicySerpentMeat(_spicySerpentMeat.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_sweetNSpicyFish,    true);
        SweetNSpicyFish(_sweetNSpicyFish.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_tomato,             true);
        Tomato(_tomato.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_tomatoSeeds,        true);
        _objectDB.AddClonedObject(_tomatoSoup,         true);
        TomatoSoup(_tomatoSoup.GetComponent<ItemDrop>());
        _objectDB.AddClonedObject(_veggieSoup,         true);
        VeggieSoup(_veggieSoup.GetComponent<ItemDrop>());
    }
}
