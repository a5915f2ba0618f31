/*
 * Loads one embedded asset bundle and pulls each of the mod's prefabs out of it by asset name into
 * public static fields, which other setup code reads through a static import. Init must run before
 * anything reads these fields, since they stay null until it assigns them. The plant, sapling,
 * wild plant, cooking pot and both griller prefabs have ShaderSwap called on them right after
 * loading, while foods and seeds are stored exactly as loaded.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using CookingAdditions.Utilities;
using UnityEngine;

namespace CookingAdditions.Functions;

public static class PrefabSetup
{
    /// <summary>
    /// Holds the bundle that Init loads; every prefab field below is taken from it, and all of them
    /// are null until Init runs.
    /// </summary>
    public static AssetBundle _cookingBundle;
    public static GameObject _boiledEgg;
    public static GameObject _chickenSoup;
    public static GameObject _chiliPepper;
    public static GameObject _chiliPepperPlant;
    public static GameObject _chiliPepperSapling;
    public static GameObject _chiliPepperSeeds;
    public static GameObject _cookingPot;
    public static GameObject _fishSoup;
    public static GameObject _griller;
    public static GameObject _largeGriller;
    public static GameObject _meatSoup;
    public static GameObject _spicyMeatPlatter;
    public static GameObject _spicyMeatSupreme;
    public static GameObject _spicySerpentMeat;
    public static GameObject _sweetNSpicyFish;
    public static GameObject _tomato;
    public static GameObject _tomatoPlant;
    public static GameObject _tomatoSapling;
    public static GameObject _tomatoSeeds;
    public static GameObject _tomatoSoup;
    public static GameObject _veggieSoup;
    public static GameObject _wildTomato;
    public static GameObject _wildChiliPepper;

    public static void Init()
    {
        _cookingBundle       = GetAssetBundleFromResources("cookingbundle");
        // LoadAsset<GameObject> returns null when the bundle has no GameObject with that exact
        // name, so each name string must match the bundle's asset name or its field stays null.
        _boiledEgg           = _cookingBundle.LoadAsset<GameObject>("BCA_BoiledEgg");
        _chickenSoup         = _cookingBundle.LoadAsset<GameObject>("BCA_ChickenSoup");
        _chiliPepper         = _cookingBundle.LoadAsset<GameObject>("BCA_ChiliPepper");
        _chiliPepperPlant    = _cookingBundle.LoadAsset<GameObject>("BCA_ChiliPepperPlant");
        // ShaderSwap follows the load of each prefab that gets it, because it needs the loaded
        // object; the food and seed prefabs are never passed to it.
        _chiliPepperPlant.ShaderSwap();
        _chiliPepperSapling  = _cookingBundle.LoadAsset<GameObject>("BCA_ChiliPepperSapling");
        _chiliPepperSapling.ShaderSwap();
        _chiliPepperSeeds    = _cookingBundle.LoadAsset<GameObject>("BCA_ChiliPepperSeeds");
        _cookingPot          = _cookingBundle.LoadAsset<GameObject>("BCA_CookingPot");
        _cookingPot.ShaderSwap();
        _fishSoup            = _cookingBundle.LoadAsset<GameObject>("BCA_FishSoup");
        _griller             = _cookingBundle.LoadAsset<GameObject>("BCA_Griller");
        _griller.ShaderSwap();
        // The field name and the asset name differ here, so a search by the field's name will not
        // find this bundle entry.
        _largeGriller        = _cookingBundle.LoadAsset<GameObject>("BCA_LargeMeat_Griller");
        _largeGriller.ShaderSwap();
        _meatSoup            = _cookingBundle.LoadAsset<GameObject>("BCA_MeatSoup");
        _spicyMeatPlatter    = _cookingBundle.LoadAsset<GameObject>("BCA_SpicyMeatPlatter");
        _spicyMeatSupreme    = _cookingBundle.LoadAsset<GameObject>("BCA_SpicyMeatSupreme");
        _spicySerpentMeat    = _cookingBundle.LoadAsset<GameObject>("BCA_SpicySerpentMeat");
        _sweetNSpicyFish     = _cookingBundle.LoadAsset<GameObject>("BCA_SweetNSpicyFish");
        _tomato              = _cookingBundle.LoadAsset<GameObject>("BCA_Tomato");
        _tomatoPlant         = _cookingBundle.LoadAsset<GameObject>("BCA_TomatoPlant");
        _tomatoPlant.ShaderSwap();
        _tomatoSapling       = _cookingBundle.LoadAsset<GameObject>("BCA_TomatoSapling");
        _tomatoSapling.ShaderSwap();
        _tomatoSeeds         = _cookingBundle.LoadAsset<GameObject>("BCA_TomatoSeeds");
        _tomatoSoup          = _cookingBundle.LoadAsset<GameObject>("BCA_TomatoSoup");
        _veggieSoup          = _cookingBundle.LoadAsset<GameObject>("BCA_VeggieSoup");
        _wildTomato          = _cookingBundle.LoadAsset<GameObject>("BCA_Wild_Tomato");
        _wildTomato.ShaderSwap();
        _wildChiliPepper     = _cookingBundle.LoadAsset<GameObject>("BCA_Wild_ChiliPepper");
        _wildChiliPepper.ShaderSwap();
    }

    private static AssetBundle GetAssetBundleFromResources(string filename)
    {
        // The assembly running this code is the one searched, so the bundle has to be embedded in
        // this same assembly.
        Assembly execAssembly               = Assembly.GetExecutingAssembly();
        // The filename is matched as a suffix of the full resource names, so a namespace prefix on
        // the resource does not matter; Single throws if no name ends with it or if more than one
        // does, so the suffix must be unique.
        string   resourceName               = execAssembly.GetManifestResourceNames().Single(str => str.EndsWith(filename));

        using Stream stream = execAssembly.GetManifestResourceStream(resourceName)!;
        return AssetBundle.LoadFromStream(stream);
    }
}
