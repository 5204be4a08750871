/*
 * LoadAllCollection fills the game_config key/value map, builds every collection under a fixed
 * name, marks AllInitialized and then initializes the managers; GetCollection hands a collection
 * back by name and type. GetGameConfig serves keys from the map. For a key not in the map, it
 * opens the bundle copy on disk for a one-off lookup, and UnloadGameConfig forces that path by
 * dropping a key.
 */
using System.Collections.Generic;
using UnityEngine;

// Reads the game tables out of configs.unity3d: one JSON text asset per table, shaped like its …JsonData wrapper;
// then the managers that index the tables build their pools (InitManagers), before any server answer needs them.
public class MyConfigManager : mySingleton<MyConfigManager>
{
    private readonly Dictionary<string, object> _Collections = new Dictionary<string, object>();
    /// <summary>
    /// Starts empty so lookups before loading fall through to the disk copy; a missing game_config
    /// table sets it to null, after which GetGameConfig and UnloadGameConfig throw.
    /// </summary>
    private Dictionary<string, string> _GameConfigs = new Dictionary<string, string>();

    public bool AllInitialized { get; private set; }

    public void LoadAllCollection(AssetBundle bundle)
    {
        _GameConfigs = Read<Dictionary<string, string>>(bundle, "game_config");
        _Collections["heroes"] = new HeroConfigCollection(bundle);
        _Collections["goods"] = new GoodsConfigCollection(bundle);
        _Collections["game"] = new GameConfigCollection(bundle);
        _Collections["dungeons"] = new DungeonConfigCollection(bundle);
        _Collections["skills"] = new SkillConfigCollection(bundle);
        _Collections["tasks"] = new TaskConfigCollection(bundle);
        _Collections["charge"] = new ChargeConfigCollection(bundle);
        _Collections["chat"] = new ChatConfigCollection(bundle);
        _Collections["guild"] = new GuildConfigCollection(bundle);
        _Collections["guild_war"] = new GuildWarConfigCollection(bundle);
        _Collections["lucky_wheel"] = new LuckyWheelConfigCollection(bundle);
        _Collections["robpit"] = new RobpitConfigCollection(bundle);
        _Collections["attribute"] = new AttributeConfigCollection(bundle);
        _Collections["system"] = new SystemConfigCollection(bundle);
        _Collections["tutorials"] = new TutorialConfigCollection(bundle);
        // Set only after every collection constructor has returned and before InitManagers, so it
        // is already true while the managers initialize; if any table fails to load, the exception
        // leaves it false and no manager is initialized.
        AllInitialized = true;
        InitManagers();
    }

    private static void InitManagers()
    {
        mySingleton<MyHeroManager>.Instance.Initialize();
        mySingleton<MySkillManager>.Instance.Initialize();
        mySingleton<MyDungeonManager>.Instance.Initialize();
        mySingleton<MyTowerManager>.Instance.Initialize();
        mySingleton<MyAttributesManager>.Instance.Initialize();
        mySingleton<MyFeatureManager>.Instance.Initialize();
        mySingleton<MyTaskManager>.Instance.Initialize();
        mySingleton<MyTodolistManager>.Instance.Initialize();
        mySingleton<MyChatManager>.Instance.Initialize();
        mySingleton<MyChargeManager>.Instance.Initialize();
        mySingleton<MySignManager>.Instance.Initialize();
        mySingleton<MyMidasManager>.Instance.Initialize();
        mySingleton<MyChestManager>.Instance.Initialize();
        mySingleton<MyActivityManage>.Instance.Initialize();
        mySingleton<MyRobpitManager>.Instance.Initialize();
        mySingleton<MyGuildManage>.Instance.Initialize();
        mySingleton<MyGuildWarManage>.Instance.Initialize();
        mySingleton<MyResourceManager>.Instance.Initialize();
        mySingleton<MyTutorialManager>.Instance.Initialize();
        MyShopManager.Instance.Initialize();
        MyEnergyManager.Instance.Initialize();
        MyGoodsManager.CreateInstance();
        MyGoodsManager.Instance.Initialize();
    }

    public static T Read<T>(AssetBundle bundle, string name)
    {
        // Loads by asset name with the legacy AssetBundle.Load; a malformed JSON text makes
        // JsonMapper throw instead of returning default.
        TextAsset asset = bundle.Load(name, typeof(TextAsset)) as TextAsset;
        if (asset == null)
        {
            myDebug.LogError("config table missing: " + name);
            return default(T);
        }
        return LitJson.JsonMapper.ToObject<T>(asset.text);
    }

    public T GetCollection<T>(string name) where T : class
    {
        object collection;
        // Both an unknown name and a collection of another type give null, e.g.
        // GetCollection<GoodsConfigCollection>("heroes").
        _Collections.TryGetValue(name, out collection);
        return collection as T;
    }

    public string GetGameConfig(string key)
    {
        string value;
        if (!_GameConfigs.TryGetValue(key, out value))
        {
            // an unloaded value is read again from the bundle copy kept under the persistent path
            AssetBundle bundle = AssetBundle.CreateFromFile(NativePath.PersistentResPath + "configs.unity3d");
            if (bundle != null)
            {
                // The value found on disk is not stored back into _GameConfigs, so each call for
                // that key reopens the file; Unload(true) also frees the loaded text asset. If the
                // file cannot be opened or lacks the key, null is returned.
                Read<Dictionary<string, string>>(bundle, "game_config").TryGetValue(key, out value);
                bundle.Unload(true);
            }
        }
        return value;
    }

    public void UnloadGameConfig(string key)
    {
        _GameConfigs.Remove(key);
    }
}
