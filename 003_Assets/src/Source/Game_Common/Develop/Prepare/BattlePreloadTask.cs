/*
 * A loading task that fetches, one bundle at a time, the effect, stage and unit assets a battle
 * needs that the unit factory has not cached. Run builds the queue and starts the first download;
 * each download callback starts the next and updates Token.Progress. When the queue is empty, the
 * task is marked done and Exclude is called. Tick does nothing, so progress comes only from these
 * callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Misc.Core.Tasks;
using UnityEngine;

public class BattlePreloadTask : TaskBase
{
    public ArrayList Heros;
    public ArrayList Effects;
    public ArrayList Bgs;

    private int total;
    private bool _IsDone = false;
    private Queue loads = new Queue();
    
    public BattlePreloadTask()
    {
        _IsDone = false;
		SetDescription(GameUtility.GetBattleLoadingDesc());
    }
	
	public override void Run()
    {
        Dictionary<int, bool> loadDic = new Dictionary<int, bool>();

        // Ids are compared across all three lists alone, so an id already queued as an effect is
        // not queued again as a stage or unit. The lists must hold boxed ints for the casts to
        // work.
        for (int i = 0; i < Effects.Count; ++i)
        {
            if (!loadDic.ContainsKey((int)Effects[i]) && !UnitFactory.Instance.IsCache((int)Effects[i]))
            {
                ResourceInfo info = new ResourceInfo();
                info.id = (int)Effects[i];
                info.type = GameUtility.AssetBundleType.Effect;
                loads.Enqueue(info);
                loadDic.Add((int)Effects[i], true);
            }
        }
        for (int i = 0; i < Bgs.Count; ++i)
        {
            if (!loadDic.ContainsKey((int)Bgs[i]) && !UnitFactory.Instance.IsCache((int)Bgs[i]))
            {
                ResourceInfo info = new ResourceInfo();
                info.id = (int)Bgs[i];
                info.type = GameUtility.AssetBundleType.Stage;
                loads.Enqueue(info);
                loadDic.Add((int)Bgs[i], true);
            }
        }

        for (int i = 0; i < Heros.Count; ++i)
        {
            if (!loadDic.ContainsKey((int)Heros[i]) && !UnitFactory.Instance.IsCache((int)Heros[i]))
            {
                ResourceInfo info = new ResourceInfo();
                info.id = (int)Heros[i];
                info.type = GameUtility.AssetBundleType.Unit;
                loads.Enqueue(info);
                loadDic.Add((int)Heros[i], true);
            }
        }

        total = loads.Count;
        if (total > 0)
        {
            LoadQueue((ResourceInfo)loads.Dequeue());
        }
        else
        {
            // With nothing to load, the task finishes inside Run itself.
            Token.Progress = 1.0f;
            _IsDone = true;
            this.Exclude();
        }
        loadDic.Clear();
    }


    void AssetBundleDownloadCallBack(UnitResource resource)
	{
        // Unit and effect bundles also get an animation cache of size 1; stage bundles and a null
        // resource only advance the queue.
        if(resource != null && resource.type  == GameUtility.AssetBundleType.Unit)
        {
            UnitFactory.Instance.CreateUnitAnimCache(resource.id,1);
		}
        else if (resource != null && resource.type == GameUtility.AssetBundleType.Effect)
        {
            UnitFactory.Instance.CreateUnitAnimCache(resource.id,1 );
		}

        if (loads.Count > 0)
        {
            LoadQueue((ResourceInfo)loads.Dequeue());
            // Example with 4 loads: Run starts the first. Later callbacks leave 2, 1 and 0 queued,
            // giving 0.5, 0.75 and 1.0, so progress reaches 1.0 while the last bundle is still
            // loading; its callback then marks the task done.
            Token.Progress = 1 - ((float)loads.Count / (float)total);
        }
        else
        {
            Token.Progress = 1.0f;
            _IsDone = true;
            this.Exclude();
        }
	}

    void LoadQueue(ResourceInfo info)
    {
        UnitFactory.Instance.AssetBundleDownload(info.id, info.type, AssetBundleDownloadCallBack);
    }

    public override bool IsDone 
    {
		get 
        { 
			return _IsDone; 
		}
	}
	
	public override void Tick()
	{
	}

    public class ResourceInfo
    {
        public int id;
        public GameUtility.AssetBundleType type;
    }
}
