/*
 * Holds the charge and VIP configuration loaded from the "charge" config collection, together with
 * charge state sent by the server, and turns them into sorted lists for grid UIs. Initialize must
 * run once before any lookup: it fills id-keyed dictionaries and takes the top VIP level from the
 * last VIP description entry. Server data comes in through UpdateChargeShopList, SetChargeState
 * and SetSectionChargeState. The shop and charge-state getters ask the player controller for that
 * data on first use, so early calls can return incomplete or null results. Detector methods,
 * registered with the track-point manager, report whether charge rewards, the VIP daily gift or
 * first-charge offers need attention.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using proto;
using UnityEngine;

public class MyChargeManager : mySingleton<MyChargeManager>
{
    #region vip

    /// <summary>
    /// Shop entries keyed by config id; each pairs its static config with the server buy-times
    /// record, which stays null until UpdateChargeShopList supplies it.
    /// </summary>
    private readonly Dictionary<int, ChargeShopData> _chargeShopData = new Dictionary<int, ChargeShopData>();
    private readonly Dictionary<int, ChargeAccConfig> _chargeAccPool = new Dictionary<int, ChargeAccConfig>();
    private readonly Dictionary<int, ChargeContConfig> _chargeContPool = new Dictionary<int, ChargeContConfig>();
    private readonly Dictionary<int, GiftConfig> _giftConfigPool = new Dictionary<int, GiftConfig>();
    /// <summary>
    /// Indexed directly by VIP level in GetVipDesc, so entry i must describe level i.
    /// </summary>
    private VipDescConfig[] _vipDescPool;
    /// <summary>
    /// Indexed by VIP level like _vipDescPool, and scanned from index 0 upward by
    /// GetVipConfigForFunc.
    /// </summary>
    private VipConfig[] _vipConfigPool;
    private bool _initialized;
    /// <summary>
    /// Inclusive upper bound for every level-indexed array lookup in this class.
    /// </summary>
    private int _maxVipLevel = 0;
    /// <summary>
    /// Guards a single GetChargeShopInfo request; set when the request is sent or when the list
    /// arrives.
    /// </summary>
    private bool _chargeShopInited = false;
    /// <summary>
    /// Stops GetChargeState from requesting again while the state is still null.
    /// </summary>
    private bool _chargeStateInited = false;
    private t_charge_state _chargeState;
    /// <summary>
    /// The default value is 0, which is unavail, not undefined (-1), because of how
    /// FirstChargeStateDef numbers its members.
    /// </summary>
    public MyChargeManager.FirstChargeStateDef FirstChargeState { get; set; }
    /// <summary>
    /// Read by DetectFirstCharge: while false, an unavail first charge still counts as needing
    /// attention.
    /// </summary>
    public bool FirstChargeClicked = false;
    private t_section_charge_state _sectionChargeState = null;	// 章节礼包状态

    public void Initialize()
    {
        if (!_initialized)
        {
            _initialized = true;

            ChargeConfigCollection cfg = mySingleton<MyConfigManager>.Instance.GetCollection<ChargeConfigCollection>("charge");

            _vipDescPool = cfg.VipDescPool;
            _vipConfigPool = cfg.VipConfigPool;
            // Indexer assignment, so a duplicate id replaces the earlier entry instead of
            // throwing.
            foreach (ChargeShopConfig item in cfg.ChargeShopDataList)
            {
                _chargeShopData[item.id] = new ChargeShopData()
                {
                    config = item
                };
            }

            foreach (ChargeAccConfig item in cfg.ChargeAccConfigList)
            {
                _chargeAccPool[item.id] = item;
            }

            foreach (ChargeContConfig item in cfg.ChargeContConfigList)
            {
                _chargeContPool[item.id] = item;
            }

            foreach (GiftConfig item in cfg.GiftConfigList)
            {
                _giftConfigPool[item.id] = item;
            }

            // Requires VipDescPool to be non-empty. If the last entry has level 15, MaxVipLevel is
            // 15 and lookups accept levels up to 15.
            _maxVipLevel = _vipDescPool[_vipDescPool.Length - 1].level;
        }
    }

    /// <summary>
    /// Only sends the request; the answer reaches FirstChargeState somewhere else.
    /// </summary>
    public void InitOnStart()
    {
        mySingleton<MyNetManager>.Instance.playerController.GetFirstChargeState();
    }

    public VipDescConfig GetVipDesc(int vip_level)
    {
        // Levels above MaxVipLevel return null; otherwise the level is used directly as the array
        // index.
        return vip_level <= MaxVipLevel ? _vipDescPool[vip_level] : null;
    }

    public VipConfig GetVipConfig(int vip_level)
    {
        return vip_level <= MaxVipLevel ? _vipConfigPool[vip_level] : null;
    }

    /// <summary>
    /// Returns the lowest-level config whose named int field is at least value. For example, with
    /// field "tower_times" and value 3, it returns the first config from level 0 upward whose
    /// tower_times is 3 or more, or null if there is none. An unknown field name makes fieldInfo
    /// null; the resulting exception is caught and logged, and the method returns null.
    /// </summary>
    public VipConfig GetVipConfigForFunc(string field, int value)
    {
        VipConfig result = null;
        try
        {
            Type t = typeof(VipConfig);
            FieldInfo fieldInfo = t.GetField(field);
            for (int i = 0; i <= MaxVipLevel; ++i)
            {
                VipConfig cfg = _vipConfigPool[i];
                if ((int)fieldInfo.GetValue(cfg) >= value)
                {
                    result = cfg;
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            myDebug.Log(ex.Message, "None");
        }
        return result;
    }

    public ChargeShopData GetChargeShopItemData(int id)
    {
        ChargeShopData data = null;
        _chargeShopData.TryGetValue(id, out data);
        return data;
    }

    /// <summary>
    /// Linear scan that returns the first entry whose store product_id matches, in dictionary
    /// order; a null or empty id returns null without scanning.
    /// </summary>
    public ChargeShopData GetChargeShopItemData(string product_id)
    {
        ChargeShopData result = null;
        if (!string.IsNullOrEmpty(product_id))
        {
            foreach (ChargeShopData data in _chargeShopData.Values)
            {
                if (data.config.product_id == product_id)
                {
                    result = data;
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Ids missing from the shop config are ignored. Marks the shop as loaded so GetChargeShopList
    /// does not request again.
    /// </summary>
    public void UpdateChargeShopList(List<t_charge_shop_buy_times> list)
    {
        foreach (t_charge_shop_buy_times item in list)
        {
            if (_chargeShopData.ContainsKey(item.id))
            {
                _chargeShopData[item.id].data = item;
            }
        }

        _chargeShopInited = true;
    }

    /// <summary>
    /// The first call sends a request and still builds the list from the data already present, so
    /// buy counts may be missing at that point.
    /// </summary>
    public List<IGridDataHolder> GetChargeShopList()
    {
        List<IGridDataHolder> list = new List<IGridDataHolder>();
        if (!_chargeShopInited)
        {
        	_chargeShopInited = true;
            mySingleton<MyNetManager>.Instance.playerController.GetChargeShopInfo();
        }

        foreach (ChargeShopData data in _chargeShopData.Values)
        {
            //判断是否足够
            if (data.data == null || data.data.times < data.config.times_limit || data.config.times_limit == 0)
            {
                list.Add(data);
            }
        }
        list.Sort(delegate (IGridDataHolder a, IGridDataHolder b)
        {
            ChargeShopData dataA = a as ChargeShopData;
            ChargeShopData dataB = b as ChargeShopData;
            return dataA.config.id - dataB.config.id;
        });
        return list;
    }

    /// <summary>
    /// Passing null still marks the state as loaded, so GetChargeState will not request it again.
    /// </summary>
    public void SetChargeState(t_charge_state state)
    {
        _chargeState = state;
        _chargeStateInited = true;
    }

    /// <summary>
    /// The first call with no state sends a request and returns null; later calls return null until
    /// SetChargeState runs.
    /// </summary>
    public t_charge_state GetChargeState()
    {
        if (_chargeState == null && !_chargeStateInited)
        {
            _chargeStateInited = true;
            mySingleton<MyNetManager>.Instance.playerController.GetChargeState();
        }
        return _chargeState;
    }

    /// <summary>
    /// Fills the caller's list in place. It is cleared first, so it stays empty until charge state
    /// has arrived.
    /// </summary>
    public void GetChargeAccList(List<IGridDataHolder> list)
    {
        t_charge_state state = this.GetChargeState();
        list.Clear();
        if (state != null)
        {
            foreach (ChargeAccConfig cfg in _chargeAccPool.Values)
            {
                ChargeAccItemData data = new ChargeAccItemData()
                {
                    config = cfg
                };
                // Checked in order, so an id found in both acc_awards and acc_awards_got counts as
                // avail.
                if (state.acc_awards.Contains(data.config.id))
                {
                    data.state = MyChargeManager.ChargeItemState.avail;
                }
                else if (state.acc_awards_got.Contains(data.config.id))
                {
                    data.state = MyChargeManager.ChargeItemState.awarded;
                }
                else
                {
                    data.state = MyChargeManager.ChargeItemState.unavail;
                }
                list.Add(data);
            }
            // Sorts by enum value: avail (0) first, then unavail (1), then awarded (2), with ties
            // broken by ascending id.
            list.Sort(delegate (IGridDataHolder x, IGridDataHolder y)
            {
                ChargeAccItemData dataA = x as ChargeAccItemData;
                ChargeAccItemData dataB = y as ChargeAccItemData;
                if (dataA.state != dataB.state)
                {
                    return (int)dataA.state - (int)dataB.state;
                }
                return dataA.config.id - dataB.config.id;
            });
        }
    }

    /// <summary>
    /// Same pattern as GetChargeAccList, but an entry can only be avail or unavail, and the list is
    /// sorted by id alone.
    /// </summary>
    public void GetChargeContList(List<IGridDataHolder> list)
    {
        t_charge_state state = this.GetChargeState();
        list.Clear();
        if (state != null)
        {
            foreach (ChargeContConfig cfg in _chargeContPool.Values)
            {
                ChargeContItemData data = new ChargeContItemData()
                {
                    config = cfg
                };
                if (state.cont_awards.Contains(data.config.id))
                {
                    data.state = MyChargeManager.ChargeItemState.avail;
                }
                else
                {
                    data.state = MyChargeManager.ChargeItemState.unavail;
                }
                list.Add(data);
            }
            list.Sort(delegate (IGridDataHolder x, IGridDataHolder y)
            {
                ChargeContItemData dataA = x as ChargeContItemData;
                ChargeContItemData dataB = y as ChargeContItemData;
                return dataA.config.id - dataB.config.id;
            });
        }
    }

    public ChargeAccConfig GetAccConfig(int id)
    {
        ChargeAccConfig result = null;
        _chargeAccPool.TryGetValue(id, out result);
        return result;
    }

    public ChargeContConfig GetContConfig(int id)
    {
        ChargeContConfig result = null;
        _chargeContPool.TryGetValue(id, out result);
        return result;
    }

    /// <summary>
    /// Nothing requests this state here; it stays null until SetSectionChargeState runs.
    /// </summary>
    public t_section_charge_state GetSectionChargeState() {
        return _sectionChargeState;
    }

    public void SetSectionChargeState(t_section_charge_state state) {
        _sectionChargeState = state;
    }

    public GiftConfig GetGiftConfig(int id)
    {
        GiftConfig result = null;
        _giftConfigPool.TryGetValue(id, out result);
        return result;
    }

    public int MaxVipLevel
    {
        get
        {
            return _maxVipLevel;
        }
    }

    #region track point detector

    /// <summary>
    /// Each detector receives an int parameter from the track-point manager; none of them reads it.
    /// </summary>
    public void InitTrackDetector()
    {
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Charge, DetectCharges);
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.VipGift, DetectVipGift);
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.FirstCharge, DetectFirstCharge);
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.FirstChargeButton, DetectFirstChargeButton);
    }

    /// <summary>
    /// Short-circuits: DetectContAvail runs only when no accumulated award is pending. Either call
    /// can trigger the first charge-state request.
    /// </summary>
    private bool DetectCharges(int param)
    {
		if( !DetectAccAvail() && !DetectContAvail() ) {
			return false;
		}
        return true;
    }

    /// <summary>
    /// Reads the singleton rather than this. Cases: undefined gives false; avail gives true;
    /// unavail and not clicked gives true; unavail and clicked gives false; awarded gives false.
    /// </summary>
    public bool DetectFirstCharge(int param = 0)
    {
        if (mySingleton<MyChargeManager>.Instance.FirstChargeState == MyChargeManager.FirstChargeStateDef.undefined)
        {
            return false;
        }
        return (mySingleton<MyChargeManager>.Instance.FirstChargeState == MyChargeManager.FirstChargeStateDef.avail ||
            (mySingleton<MyChargeManager>.Instance.FirstChargeState != MyChargeManager.FirstChargeStateDef.awarded &&
            !mySingleton<MyChargeManager>.Instance.FirstChargeClicked));
    }

    /// <summary>
    /// While the state is undefined, every call sends another request and returns false; after
    /// that, it returns true unless the state is awarded.
    /// </summary>
    public bool DetectFirstChargeButton(int param = 0)
    {
        if (mySingleton<MyChargeManager>.Instance.FirstChargeState == MyChargeManager.FirstChargeStateDef.undefined)
        {
            mySingleton<MyNetManager>.Instance.playerController.GetFirstChargeState();
        }
        return (mySingleton<MyChargeManager>.Instance.FirstChargeState != MyChargeManager.FirstChargeStateDef.awarded && mySingleton<MyChargeManager>.Instance.FirstChargeState != MyChargeManager.FirstChargeStateDef.undefined);
    }

    /// <summary>
    /// Counts only ids that are both configured and listed in cont_awards; ids in cont_awards with
    /// no config are ignored.
    /// </summary>
    public bool DetectContAvail()
    {
        t_charge_state cs = this.GetChargeState();
        if (cs != null)
        {
            foreach (ChargeContConfig cfg in _chargeContPool.Values)
            {
                if (cs.cont_awards.Contains(cfg.id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool DetectVipGift(int param = 0)
    {
        VipConfig vipConfig = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
        DateTime now = GameUtility.GetDateTime(ServerTime.Time);
        DateTime lastVIPTime = GameUtility.GetDateTime(mySingleton<PlayerInfo>.Instance.last_vip_gift_time);
        // Compares year, month and day separately with OR, so any larger component passes. For
        // example, a last gift on day 20 and a current day of 5 in the next month passes through
        // the month check.
        bool result = mySingleton<PlayerInfo>.Instance.vip_level > 0 && vipConfig != null && vipConfig.vip_day_gift > 0 && (now.Year > lastVIPTime.Year || now.Month > lastVIPTime.Month || now.Day > lastVIPTime.Day);
        return result;
    }

    #endregion

    /// <summary>
    /// Checks only that the server listed some award id; it does not check those ids against
    /// _chargeAccPool.
    /// </summary>
    public bool DetectAccAvail()
    {
        t_charge_state cs = this.GetChargeState();
        if (cs != null)
        {
            return cs.acc_awards.Count > 0;
        }
        return false;
    }

    #endregion

    #region Const

    #region nested type
    /// <summary>
    /// The numeric order sets the sort order in GetChargeAccList; sent is an alias with the same
    /// value as avail (0).
    /// </summary>
    public enum ChargeItemState
    {
        avail,
        unavail,
        awarded,
        sent = avail
    }

    #endregion

    /// <summary>
    /// undefined (-1) means the server state has not arrived yet; the remaining members take the
    /// values 0, 1 and 2.
    /// </summary>
    public enum FirstChargeStateDef
    {
        undefined = -1,
        unavail,
        avail,
        awarded
    }

    #endregion
}

public class VipDescJsonData
{
    public List<VipDescConfig> rules;
}

[System.Serializable]
public class VipDescConfig
{
    public int level;
    public string[] desc;
}

public class VipJsonData
{
    public List<VipConfig> rules;
}

/// <summary>
/// Every field is an int, which lets GetVipConfigForFunc cast any field it looks up by name to int.
/// </summary>
[System.Serializable]
public class VipConfig
{
    public int level;
    public int exp;
    public int can_sweep;
    public int buy_power_times;
    public int gold_hand_times;
    public int can_buy_skill_point;
    public int reset_dungeon_times;
    public int reset_arena_cd_times;
    public int buy_arena_times;
    public int can_sweep_multi;
    public int skill_point_max;
    public int bsss_arena_revive;
    public int stren_one_action;
    public int speical_box;
    public int speical_shop;
    public int tower_times;
    public int tower_percent;
    public int vip_gift_shop;
    public int high_goods_shop;
    public int high_equip_shop;
    public int soul_shop;
    public int sweep_goods_num;
    public int vip_day_gift;
    public int box_times_mystery;
}

public class ChargeShopJsonData
{
    public List<ChargeShopConfig> rules;
}

/// <summary>
/// times_limit 0 means unlimited in GetChargeShopList, and product_id is the key for the string
/// overload of GetChargeShopItemData.
/// </summary>
[System.Serializable]
public class ChargeShopConfig
{
    public int id;
    public string name;
    public string desc;
    public int icon;
    public int price;
    public int gold;
    public int gold_extra;
    public int times_limit;
    public int month_card_day;
    public int month_card_gold;
    public string product_id;
    public string double_desc;
    public int is_double;
    public string price_desc;
}

public class ChargeAccConfigJsonData
{
    public List<ChargeAccConfig> rules;
}

[System.Serializable]
public class ChargeAccConfig
{
    public int id;
    public string name;
    public string desc;
    public int gold;
    public int[] goods_tid;
    public int[] goods_num;
}

public class ChargeContJsonData
{
    public List<ChargeContConfig> rules;
}

[System.Serializable]
public class ChargeContConfig
{
    public int id;
    public int day;
    public string desc;
    public int[] goods_tid;
    public int[] goods_num;
}

public class GiftConfigJsonData
{
    public List<GiftConfig> rules;
}

[System.Serializable]
public class GiftConfig
{
    public int id;
    public int coin;
    public int arena_score;
    public int tower_score;

    public int[] goods_id;
    public int[] goods_num;
}
