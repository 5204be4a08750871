/*
 * Keeps a map from resource path to version, filled from the "system" config collection, and holds
 * two sprite atlases handed in by other code. The goods, hero head, skill and guild icon getters
 * all return the same icon atlas. Both atlases stay null until their setters are called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyResourceManager : mySingleton<MyResourceManager> {
    public Dictionary<string, string> resDic = new Dictionary<string, string>();
    private tk2dSpriteCollectionData _atlas_icon;
    private tk2dSpriteCollectionData _atlas_art_mini;


    public void Initialize() {
        SystemConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<SystemConfigCollection>("system");
        InitResConfig(collection);
    }

    public void InitResConfig(SystemConfigCollection collection) {
        foreach (ResourceData data in collection.ResourceVersionList) {
            // A path listed twice keeps the last version given.
            resDic[data.path] = data.version;
        }
    }

    /// <summary>
    /// Only checks that the path appears in the version list; the stored version is not compared
    /// with anything.
    /// </summary>
    public bool IsPersistentPath(string key) {
        return resDic.ContainsKey(key);
    }


    public void SetIconAtlas(tk2dSpriteCollectionData atlas) {
        _atlas_icon = atlas;
    }

    public void SetArtMini(tk2dSpriteCollectionData atlas) {
        _atlas_art_mini = atlas;
    }

    public tk2dSpriteCollectionData GetGoodsAtlas() {
        return _atlas_icon;
    }

    public tk2dSpriteCollectionData GetHeroHeadAtlas() {
        return _atlas_icon;
    }

    public tk2dSpriteCollectionData GetArtMiniAtlas() {
        return _atlas_art_mini;
    }

    public tk2dSpriteCollectionData GetSkillAtlas() {
        return _atlas_icon;
    }

    public tk2dSpriteCollectionData GetGuildIcon() {
        return _atlas_icon;
    }
}

public class ResourceList {
    public List<ResourceData> rules;
}

[Serializable]
public class ResourceData {
    public string path;
    public string version;
}
