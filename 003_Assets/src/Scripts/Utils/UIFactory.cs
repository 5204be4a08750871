/*
 * Creates and pools UI objects: windows by UIConfig, dungeon chapter maps, UI effects and grid
 * items. Award items, dungeon stars, farm items and tips are simply instantiated. Window and
 * effect prefabs are loaded from Resources by their enum name on first use and cached. Returned
 * objects are parked under the factory, deactivated and pushed onto a stack keyed by type.
 * Instance finds the object tagged UIFactory and builds the award and farm stacks. Once OnDestroy
 * has run, DestroyUI and DestroyStageChapter destroy objects instead of pooling them.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIFactory : AbstractFactory
{
    private static UIFactory instance;
    
    //存放所有的UIPrefab，通过名称来区分
    public readonly Dictionary<UIConfig, GameObject> UIPrefab = new Dictionary<UIConfig, GameObject>();

    //用来优化Object.Destory()消耗过大的问题
    public readonly Dictionary<UIConfig, Stack<GameObject>> uiStackArray = new Dictionary<UIConfig, Stack<GameObject>>();

    /// <summary>
    /// Holds one parked chapter per key, computed as 1000 * chapter type + chapter id, so type 2
    /// with chapter 15 gives key 2015.
    /// </summary>
    public readonly Dictionary<int, GameObject> dungeonChapters = new Dictionary<int, GameObject>(); 

    public UIAwardItems[] awardPrefab;
	public Stack<UIAwardItems>[] awardStackArray;
    public UIDungenMiniStars[] dungeonStars;
	
	public GameObject[] DungeonFarmElements;
	public Stack<GameObject>[] DungeonFarmElementStarckAry;

	public Dictionary<UIEffectType, UIEffect> UIEffectPrefabs = new Dictionary<UIEffectType, UIEffect> ();
	public Dictionary<UIEffectType, Stack<UIEffect>> UIEffectStackAry = new Dictionary<UIEffectType, Stack<UIEffect>> ();

    public TipBase[] tipPrefab;
    
	/// <summary>
	/// Set in OnDestroy; from then on, DestroyUI and DestroyStageChapter destroy objects rather
	/// than pooling them.
	/// </summary>
	private bool _destroyed = false;

    public static UIFactory Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject UIFactoryObj = GameObject.FindGameObjectWithTag(TAG);
                if (UIFactoryObj != null)
                {
                    int num = 0;
                    instance = UIFactoryObj.GetComponent<UIFactory>();

                    // The award stacks are built only when awardPrefab is set; DungeonFarmElements
                    // gets no such check.
                    if (instance.awardPrefab != null)
                    {
                        num = instance.awardPrefab.Length;
                        instance.awardStackArray = new Stack<UIAwardItems>[num];
                        for (int i = 0; i < num; ++i)
                        {
                            instance.awardStackArray[i] = new Stack<UIAwardItems>();
                        }
                    }

                    num = instance.DungeonFarmElements.Length;
                    instance.DungeonFarmElementStarckAry = new Stack<GameObject>[num];
                    for (int i = 0; i < num; ++i)
                    {
                        instance.DungeonFarmElementStarckAry[i] = new Stack<GameObject>();
                    }
                }
            }
            return instance;
        }
    }

    private static string TAG = "UIFactory";


    /// <summary>
    /// The stack for a type is created on its first request. On a pool miss, the prefab comes from
    /// the UIPrefab cache. If the cache holds nothing, or a null that DestroyUI left there, it is
    /// loaded from Resources at NativePath.Pkg_UIPath plus the enum name. The object is activated
    /// but not parented, so placing it is up to the caller.
    /// </summary>
    public GameObject CreateUI(UIConfig type)
    {
        GameObject uiObject = null;
        Stack<GameObject> uiStack = null;
        if (!uiStackArray.TryGetValue(type, out uiStack))
        {
            uiStack = new Stack<GameObject>();
            uiStackArray[type] = uiStack;
        }
        if (uiStack.Count > 0)
        {
            uiObject = uiStack.Pop();
        }
        else
        {
            GameObject prefabUI;
            if (!UIPrefab.TryGetValue(type, out prefabUI) || prefabUI == null)
            {
                prefabUI = Resources.Load(NativePath.Pkg_UIPath + type.ToString()) as GameObject;
                UIPrefab[type] = prefabUI;
            }
            uiObject = GameObject.Instantiate(prefabUI) as GameObject;
        }
        uiObject.SetActive(true);
        return uiObject;
    }

    public void DestroyUI(GameObject obj)
    {
        if (obj != null)
        {
            // obj must carry a UIBase, whose Name is the UIConfig key it is pooled under, so Name
            // must match the config that was passed to CreateUI.
            UIBase type = obj.GetComponent<UIBase>();
            if (_destroyed)
            {
                GameObject.Destroy(obj);
            }
            else if (type.DestroyInFactory)
            {
                GameObject.Destroy(obj);
            }
            else
            {
                Stack<GameObject> uiStack = null;
                if (!uiStackArray.TryGetValue(type.Name, out uiStack))
                {
                    uiStack = new Stack<GameObject>();
                    uiStackArray[type.Name] = uiStack;
                }
                uiStack.Push(obj);
                obj.transform.parent = transform;
                obj.SetActive(false);
                type.Dispose();
            }
            // This runs on both destroy paths, so a window flagged DestroyInFactory always has its
            // cached prefab cleared and is loaded again from Resources on the next CreateUI.
            if (type.DestroyInFactory)
            {
                UIPrefab[type.Name] = null;
            }
        }
    }
    
	/// <summary>
	/// If an object is parked under the key, that object is returned; it is neither removed from
	/// dungeonChapters nor reactivated, so the caller must activate it. Otherwise the prefab is
	/// loaded from Pkg_DungeonChapterPath plus the lowercased type name, a slash and the chapter
	/// id. The key is then stored on the new object's UIDungeonChapter for DestroyStageChapter to
	/// use.
	/// </summary>
	public GameObject CreateDungeonChapter(DungeonChapter chapter){
        int key = 1000 * (int)chapter.Type + chapter.ChapterID;
        GameObject uiObject = null;
		if(!dungeonChapters.TryGetValue(key, out uiObject))
		{
            GameObject prefabUI = Resources.Load(NativePath.Pkg_DungeonChapterPath + chapter.Type.ToString().ToLower() + "/" + chapter.ChapterID) as GameObject;
			uiObject = GameObject.Instantiate(prefabUI) as GameObject;
            uiObject.GetComponent<UIDungeonChapter>().Key = key;
		}
		
		return uiObject;
	}

    /// <summary>
    /// Parks the chapter under its stored Key, replacing any object already there, and deactivates
    /// it; after OnDestroy the chapter is destroyed instead.
    /// </summary>
    public void DestroyStageChapter(GameObject obj)
    {
        if (_destroyed)
        {
            GameObject.Destroy(obj);
            Resources.UnloadAsset(obj);
            return;
        }
        if (obj != null)
        {
            UIDungeonChapter type = obj.GetComponent<UIDungeonChapter>();
            dungeonChapters[type.Key] = obj;
            obj.transform.parent = transform;
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Pops a pooled item or instantiates the prefab for id, recording id only on new instances;
    /// the scale is reset to one either way. awardStackArray exists only if awardPrefab was set
    /// when Instance ran.
    /// </summary>
    public UIAwardItems CreateAwardItem(AwardItemType id)
    {
        UIAwardItems ret = null;
        Stack<UIAwardItems> uiStack = awardStackArray[(int)id];
        if (uiStack.Count > 0)
        {
            ret = uiStack.Pop();
        }
        else
        {
            ret = GameObject.Instantiate(awardPrefab[(int)id]) as UIAwardItems;
			ret.type = id;
			ret.transform.localScale = Vector3.one;
		}
		ret.transform.localScale = Vector3.one;
        return ret;
    }

	/// <summary>
	/// Destroys the item's GameObject outright rather than returning it to awardStackArray.
	/// </summary>
	public void DestroyAwardItem( UIAwardItems component){
		GameObject.Destroy(component.gameObject);
	}

	public UIDungenMiniStars CreateDungeonMiniStars( UIDungeonMiniStarType type){
        UIDungenMiniStars ret = GameObject.Instantiate(dungeonStars[(int)type]) as UIDungenMiniStars;
		ret.transform.localScale = Vector3.one;
		return ret;
    }
	
	/// <summary>
	/// Instantiates a fresh copy of DungeonFarmElements[type] on every call.
	/// </summary>
	public GameObject CreateDungeonFarmItem( int type){
		GameObject ret =null;
		Stack<GameObject> uiStack = DungeonFarmElementStarckAry[type];
		ret = GameObject.Instantiate(DungeonFarmElements[type]) as GameObject;
		return ret;
	}
	
	public void DestroyDungeonFarmItem( GameObject obj, int type){
		GameObject.Destroy (obj);
	}

	/// <summary>
	/// The stack is created on first use. On a miss, the prefab is loaded once from
	/// NativePath.Pkg_UIEffectPath plus the enum name and cached in UIEffectPrefabs.
	/// </summary>
	public UIEffect CreateUIEffect( UIEffectType type){
		
		UIEffect effect = null;
		Stack<UIEffect> objs;
		if( !UIEffectStackAry.TryGetValue( type, out objs))
		{
			objs = new Stack<UIEffect>();
			UIEffectStackAry[ type] = objs;
		}
		if( objs.Count > 0)
		{
			effect = objs.Pop();
		}else {
			UIEffect prefabEffect;
			if( !UIEffectPrefabs.TryGetValue( type, out prefabEffect))
			{
                prefabEffect = Resources.Load(NativePath.Pkg_UIEffectPath + type.ToString(), typeof(UIEffect)) as UIEffect;
				UIEffectPrefabs[ type] = prefabEffect;
			}
			effect = GameObject.Instantiate( prefabEffect) as UIEffect;
		}

		// A null here, such as a pooled effect whose object has since been destroyed (Unity's
		// equality reports such objects as null), makes the method try again with the next pooled
		// entry or a new instance.
		if (effect == null) {
			return CreateUIEffect(type);
		}

		effect.gameObject.SetActive( true);
		
		return effect;
	}

	public void DestroyUIEffect( UIEffect effect){

		// Effects flagged DestroyManual are left to their owner and are never pooled.
		if( effect.DestroyManual){
			return;
		}

		Stack<UIEffect> objs;
		if( !UIEffectStackAry.TryGetValue( effect.Type, out objs))
		{
			objs = new Stack<UIEffect>();
			UIEffectStackAry[ effect.Type] = objs;
		}
		// The effect is pushed before it is reparented and stopped. Any exception from those steps
		// is swallowed, and the effect stays in the pool.
		objs.Push( (UIEffect)effect);
		try{
			effect.transform.parent = this.transform;
			effect.Stop ();
			effect.gameObject.SetActive( false);
		}catch( System.Exception){

		}

	}

    public T CreateTipInstance<T>(TipsType type) where T : TipBase
    {
        // The prefab at the type's index in tipPrefab must be a T.
        T prefab = tipPrefab[(int)type] as T;
        T instance = GameObject.Instantiate(prefab) as T;
        return instance;
    }

    /// <summary>
    /// Pools are keyed by prefab reference, so DestroyUIItemInstance must be given the same prefab
    /// that created the instance.
    /// </summary>
    private Dictionary<UIGridItem, Stack<UIGridItem>> _gridItemStackPool = new Dictionary<UIGridItem, Stack<UIGridItem>>();

    public UIGridItem CreateUIItemInstance(UIGridItem prefab)
    {
        Stack<UIGridItem> itemPool = null;
        if (!_gridItemStackPool.TryGetValue(prefab, out itemPool))
        {
            itemPool = new Stack<UIGridItem>();
            _gridItemStackPool[prefab] = itemPool;
        }
        UIGridItem item = null;
        if (itemPool.Count > 0)
        {
            item = itemPool.Pop();
        }
        else
        {
            item = GameObject.Instantiate(prefab) as UIGridItem;
        }
        // Pooled items come back still inactive, so activating and parenting them is up to the
        // caller.
        return item;
    }

    public void DestroyUIItemInstance(UIGridItem prefab,UIGridItem instance)
    {
        Stack<UIGridItem> itemPool = null;
        if (!_gridItemStackPool.TryGetValue(prefab, out itemPool))
        {
            itemPool = new Stack<UIGridItem>();
            _gridItemStackPool[prefab] = itemPool;
        }
        itemPool.Push(instance);

        instance.transform.parent = this.transform;
        instance.gameObject.SetActive(false);
    }

    /// <summary>
    /// Empties the window pools without destroying the objects in them, and clears the static
    /// instance. The next Instance access then looks up the factory again and rebuilds the award
    /// and farm stacks. The effect, grid item and chapter pools are left as they are.
    /// </summary>
    public override void Dispose()
    {
        foreach (KeyValuePair<UIConfig, Stack<GameObject>> pair in uiStackArray)
        {
            pair.Value.Clear();
        }
        uiStackArray.Clear();
        instance = null;
    }

    /// <summary>
    /// After this runs, destroy calls stop pooling, and Resources.UnloadUnusedAssets frees loaded
    /// assets that nothing references any more.
    /// </summary>
    private void OnDestroy()
    {
		_destroyed = true;
        Resources.UnloadUnusedAssets();
    }
}
