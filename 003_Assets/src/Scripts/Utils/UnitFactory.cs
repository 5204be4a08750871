/*
 * Hands out unit and effect objects by id, loading each prefab from Resources the first time it is
 * needed and reusing pooled instances before making new ones. CreateUnitAnim pops from the id's
 * pool; otherwise it loads through AssetBundleDownload, trying the unit folder and then the effect
 * folder, and instantiates. DestroyUnitAnim deactivates an object and parks it under the factory's
 * transform for reuse. Callers must pass DestroyUnitAnim the id they created with, or the object
 * lands in another id's pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The factory of units (heroes, monsters), effects and stage backgrounds by id. Their prefabs (and background sprites) are
/// loaded once from Resources/<language>/<unit|effect|stage>/<id> and kept; made units are pooled by id. It lives on the
/// framework object, across scenes; Dispose forgets what a battle loaded.
/// </summary>
public class UnitFactory : AbstractFactory
{
    /// <summary>
    /// Made on the first read of Instance.
    /// </summary>
    private static UnitFactory instance;

    private readonly Dictionary<int, GameObject> _prefabs = new Dictionary<int, GameObject>();
    private readonly Dictionary<int, Sprite> _bgs = new Dictionary<int, Sprite>();
    private readonly Dictionary<int, Stack<GameObject>> _pools = new Dictionary<int, Stack<GameObject>>();

    public static UnitFactory Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Misc.Core.Framework.CreateComponent<UnitFactory>(true);
            }
            return instance;
        }
    }

    public bool IsCache(int id)
    {
        return _prefabs.ContainsKey(id) || _bgs.ContainsKey(id);
    }

    /// <summary>
    /// Loads synchronously from Resources and calls the callback at once; assetBundle and bytes
    /// stay unset. A stage sprite is stored even when null, but a prefab only when found, so a
    /// missing prefab is looked up again on the next request.
    /// </summary>
    public void AssetBundleDownload(int id, GameUtility.AssetBundleType type, Action<UnitResource> callback)
    {
        UnitResource resource = new UnitResource();
        resource.id = id;
        resource.type = type;
        // For a unit with id 1001 this gives L/unit/1001, where L is NativePath.Language.
        resource.name = NativePath.Language + "/" + type.ToString().ToLower() + "/" + id;
        if (type == GameUtility.AssetBundleType.Stage)
        {
            _bgs[id] = Resources.Load<Sprite>(resource.name);
        }
        else
        {
            GameObject prefab = Resources.Load(resource.name) as GameObject;
            if (prefab != null)
            {
                _prefabs[id] = prefab;
            }
        }
        if (callback != null)
        {
            callback(resource);
        }
    }

    public GameObject CreateUnitAnim(int id)
    {
        Stack<GameObject> pool;
        if (_pools.TryGetValue(id, out pool) && pool.Count > 0)
        {
            GameObject unit = pool.Pop();
            // Detaching undoes the parenting to the factory that DestroyUnitAnim applied.
            unit.transform.parent = null;
            unit.SetActive(true);
            return unit;
        }
        if (!_prefabs.ContainsKey(id))
        {
            AssetBundleDownload(id, GameUtility.AssetBundleType.Unit, null);
        }
        if (!_prefabs.ContainsKey(id))
        {
            AssetBundleDownload(id, GameUtility.AssetBundleType.Effect, null);
        }
        GameObject prefab;
        if (!_prefabs.TryGetValue(id, out prefab))
        {
            return null;
        }
        return Instantiate(prefab) as GameObject;
    }

    /// <summary>
    /// All num objects are made before any is pooled, so each call gets a new instance; pooling
    /// each one at once would let the next call pop the same object back. An id with no prefab
    /// gives null, which DestroyUnitAnim skips.
    /// </summary>
    public void CreateUnitAnimCache(int id, int num)
    {
        GameObject[] units = new GameObject[num];
        for (int i = 0; i < num; i++)
        {
            units[i] = CreateUnitAnim(id);
        }
        for (int i = 0; i < num; i++)
        {
            DestroyUnitAnim(units[i], id);
        }
    }

    public void DestroyUnitAnim(GameObject unit, int id)
    {
        // An object already in its pool is ignored, so the same object cannot be handed out twice.
        if (unit == null || (_pools.ContainsKey(id) && _pools[id].Contains(unit)))
        {
            return;
        }
        Stack<GameObject> pool;
        if (!_pools.TryGetValue(id, out pool))
        {
            pool = new Stack<GameObject>();
            _pools[id] = pool;
        }
        unit.SetActive(false);
        unit.transform.parent = transform;
        pool.Push(unit);
    }

    public Sprite CreateBattleBg(int id)
    {
        if (!_bgs.ContainsKey(id))
        {
            AssetBundleDownload(id, GameUtility.AssetBundleType.Stage, null);
        }
        // After a failed load the key holds null, so this returns null rather than throwing.
        return _bgs[id];
    }

    /// <summary>
    /// Only pooled objects are destroyed; objects still handed out are left alone.
    /// </summary>
    public override void Dispose()
    {
        foreach (Stack<GameObject> pool in _pools.Values)
        {
            foreach (GameObject unit in pool)
            {
                Destroy(unit);
            }
        }
        _pools.Clear();
        _prefabs.Clear();
        _bgs.Clear();
    }
}
