/*
 * Caches shop state received from the server, keyed by shop id, next to the shop configs read once
 * from the "game" collection. SetShopInfo takes in server data: it creates or updates the
 * ShopInfo, marks it dirty and reschedules the disappear coroutine. A once-a-minute timer asks the
 * server again for dirty shops whose refresh time has passed. Expired shops are dropped either by
 * that coroutine or when ShopAvailable is queried. A shop discovered while scene 2 is not loaded
 * has its popup deferred until OnLevelWasLoaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MyShopManager : MonoBehaviour {
    public static MyShopManager _instance;
    private readonly Dictionary<ShopID, ShopInfo> _shopPool = new Dictionary<ShopID, ShopInfo>();
    private readonly Dictionary<ShopID, ShopConfig> _shopConfigPool = new Dictionary<ShopID, ShopConfig>();
    private bool _initialized;
    private ShopInfo _infoToDisappear;
    private Coroutine _disappearRoutine;
    private ShopID _shopDiscoverd;
    /// <summary>
    /// Creates the component on first access through the framework and reuses it after that.
    /// </summary>
    public static MyShopManager Instance {
        get {
            if (_instance == null) {
                _instance = Misc.Core.Framework.CreateComponent<MyShopManager>(true);
            }
            return _instance;
        }
    }
    public void Initialize() {
        if (!_initialized) {
            GameConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<GameConfigCollection>("game");
            int length = collection.ShopConfigList.Count;
            for (int i = 0; i < length; i++) {
                ShopConfig config = collection.ShopConfigList[i];
                _shopConfigPool[config.id] = config;
            }
            _initialized = true;
            // Aligns the timer to one second past the next whole minute. For example, server time
            // 125 gives 60 - 5 + 1 = 56, so the first tick lands at 181.
            float seconds = 60 - (ServerTime.Time % 60) + 1;
            InvokeRepeating("InvokedTimerUpdate", seconds, 60);
        }
    }

    public ShopConfig GetShopConfig(ShopID id) {
        ShopConfig config = null;
        _shopConfigPool.TryGetValue(id, out config);
        return config;
    }

    public ShopInfo SetShopInfo(proto.t_goods_shop_info shopData) {
        ShopInfo info = null;
        // Converts the raw int id to ShopID; a number with no named member still converts.
        ShopID id = (ShopID)System.Enum.ToObject(typeof(ShopID), shopData.shop_id);
        if (!_shopPool.TryGetValue(id, out info)) {
            // The first data for this id creates the entry and attaches its config, which is null
            // if the id has no config.
            info = new ShopInfo { Id = id };
            info.Config = GetShopConfig(id);
            _shopPool.Add(id, info);
        }
        info.ShopData = shopData;
        // Dirty lets InvokedTimerUpdate request one refresh once refresh_time passes.
        info.IsDirty = true;
        if (info.ShopData != null && info.ShopData.disappear_time > 0 && SceneBuildingControl.Instance != null) {
            SceneBuildingControl.Instance.CheckBuildings();
        }
        CheckDisapperTime();
        return info;
    }

    /// <summary>
    /// Only scene index 2 shows a deferred discovery, and the pending id is cleared after the
    /// popup.
    /// </summary>
    void OnLevelWasLoaded(int level_id) {
        if (level_id == 2) {
            if (_shopDiscoverd == ShopID.None) return;
            SceneBuildingControl.Instance.CheckBuildings();
            (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Shop_MysteryTint) as UIMysteryShopTint).SetShop(_shopDiscoverd);
            _shopDiscoverd = ShopID.None;
        }
    }

    /// <summary>
    /// Removes the cached entry, publishes a ShopInfoModel for the id and refreshes the scene
    /// buildings.
    /// </summary>
    void ShopDisappear(ShopID id) {
        _shopPool.Remove(id);
        mySingleton<MyModelManager>.Instance.AddModel(new model.ShopInfoModel() { ShopID = id });
        SceneBuildingControl.Instance.CheckBuildings();
    }
    /// <summary>
    /// Always requests fresh data. The popup shows now in scene 2; otherwise the id waits for
    /// OnLevelWasLoaded, and a second deferred discovery replaces the first.
    /// </summary>
    public void ShopDiscover(ShopID id) {
        mySingleton<MyNetManager>.Instance.goodsController.GetShopInfo((int)id);
        if (Application.loadedLevel == 2) {
            (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Shop_MysteryTint) as UIMysteryShopTint).SetShop(id);
            SceneBuildingControl.Instance.CheckBuildings();
        } else {
            _shopDiscoverd = id;
        }
    }
    public bool ShopAvailable(ShopID shopID) {
        ShopInfo info = null;
        if (_shopPool.TryGetValue(shopID, out info)) {
            // A disappear_time of 0 means the shop does not expire. An expired shop is removed
            // here and reported unavailable.
            if (info.ShopData.disappear_time != 0 && info.ShopData.disappear_time <= ServerTime.Time) {
                ShopDisappear(shopID);
                return false;
            }
            return true;
        }
        return false;
    }
    void CheckDisapperTime() {
        int seconds = 0;
        ShopInfo info = null;
        foreach (ShopInfo shopInfo in _shopPool.Values) {
            if (shopInfo.ShopData.disappear_time > 0) {
                // Keeps the largest disappear_time among shops that have one, so the coroutine
                // waits for the latest expiry.
                if (seconds == 0 || seconds < shopInfo.ShopData.disappear_time) {
                    seconds = shopInfo.ShopData.disappear_time;
                    info = shopInfo;
                }
            }
        }
        if (info != null) {
            _infoToDisappear = info;
            // Only one wait runs at a time; a new schedule cancels the previous one.
            if (_disappearRoutine != null) StopCoroutine(_disappearRoutine);
            _disappearRoutine = StartCoroutine(InvokeCheckDisappear(seconds - ServerTime.Time));
        } 
    }

    IEnumerator InvokeCheckDisappear(float seconds) {
        yield return new WaitForSeconds(seconds);
        // Rechecks after the wait because newer data may have moved or cleared the disappear time.
        if (_infoToDisappear != null && _infoToDisappear.ShopData.disappear_time <= ServerTime.Time && _infoToDisappear.ShopData.disappear_time > 0) {
            ShopDisappear(_infoToDisappear.Config.id);
            _infoToDisappear = null;
        }
        _disappearRoutine = null;
        // Schedules the next wait from the shops left in the pool.
        CheckDisapperTime();
    }

    void InvokedTimerUpdate() {
        foreach (ShopInfo info in _shopPool.Values) {
            if (info.ShopData == null) continue;
            // IsDirty is cleared before the request, so each received ShopData triggers at most
            // one request here until SetShopInfo marks it dirty again.
            if (!info.IsDirty) continue;
            if (info.ShopData.refresh_time <= ServerTime.Time) {
                info.IsDirty = false;
                mySingleton<MyNetManager>.Instance.goodsController.GetShopInfo((int)info.Id);
            }
        }
    }

    /// <summary>
    /// Returns null for an uncached shop after requesting it. For a cached shop past refresh_time,
    /// it returns the old data while requesting new data.
    /// </summary>
    public ShopInfo GetShopInfo(ShopID id) {
        ShopInfo info = null;
        if (!_shopPool.TryGetValue(id, out info)) {
            mySingleton<MyNetManager>.Instance.goodsController.GetShopInfo((int)id);
        } else if (info.ShopData != null && info.ShopData.refresh_time <= ServerTime.Time) {
            info.IsDirty = false;
            mySingleton<MyNetManager>.Instance.goodsController.GetShopInfo((int)info.Id);
        }
        return info;
    }

    void ShopUpdateCallback(object key, object param) {
        ShopInfo info = param as ShopInfo;
        mySingleton<MyNetManager>.Instance.goodsController.GetShopInfo((int)info.Id);
    }
}

public class ShopInfo {
    public ShopID Id;
    public proto.t_goods_shop_info ShopData;
    public ShopConfig Config;
    public bool IsDirty;

    /// <summary>
    /// Clamps refresh_times to the last price. For example, costs {10, 20, 50} with 5 refreshes
    /// done give 50.
    /// </summary>
    public int GetRefreshCost() {
        int times = ShopData.refresh_times;
        if (times >= Config.refresh_cost.Length) {
            times = Config.refresh_cost.Length - 1;
        }
        return Config.refresh_cost[times];
    }

    /// <summary>
    /// Builds one ShopGoods per server item, pairing it with a GoodsNode made from its goods_tid,
    /// num and goods config.
    /// </summary>
    public List<IGridDataHolder> GetGoodsList() {
        List<IGridDataHolder> list = new List<IGridDataHolder>();
        foreach (proto.p_shop_goods goods in ShopData.shop_goods) {
            list.Add(new ShopGoods {
                Data = goods,
                Node = new GoodsNode().Init(0, goods.goods_tid, goods.num, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(goods.goods_tid)),
                Shop = this.Id
            });
        }
        return list;
    }
}

public class ShopGoods : IGridDataHolder {
    public ShopID Shop;
    public proto.p_shop_goods Data;
    public GoodsNode Node;
}

public class ShopJsonData {
    public List<ShopConfig> rules;
}

[Serializable]
public class ShopConfig {
    public ShopID id;
    public int type;
    public int[] refresh_time;
    public int level;
    public MoneyType refresh_cost_type;
    public int[] refresh_cost;
    public int disappear_time;
    public string shop_name;
}
