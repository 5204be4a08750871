/*
 * Regains energy over time for the player, using interval and purchase rules read from game
 * config. Initialize runs lazily at the start of each public entry point. UpdateEnergyTimer grants
 * the energy that is due, then schedules DelayUpdate for the next tick, and DelayUpdate calls
 * UpdateEnergyTimer again, so the timer keeps restarting itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

//负责计算时间类型的能量更新
public class MyEnergyManager : MonoBehaviour
{
    public static MyEnergyManager _instance;
    public static MyEnergyManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Misc.Core.Framework.CreateComponent<MyEnergyManager>(true);
            }
            return _instance;
        }
    }



    public int ENERGY_INTERVAL { get; private set; }

    public int buy_max_times
    {
        get
        {
            VipConfig vipConfig = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
            // Falls back to one purchase when there is no VIP config for the player's level.
            return vipConfig != null ? vipConfig.buy_power_times : 1;
        }
    }

    //玩家 //恢复能量的最大值
    int[] _rule_energyMax;

    //价格规则
    EnergyBuyRule[] _rule_energyBuy;

    bool _initialized = false;
    public void Initialize()
    {
        if (!_initialized)
        {
            _initialized = true;
            //最大恢复能量
            _rule_energyMax = JsonMapper.ToObject<int[]>(MyConfigManager.Instance.GetGameConfig("role_energy_max").Replace("\"", string.Empty));
            //恢复规则：每N分钟1能量
            int[] _rule_energyRefresh = JsonMapper.ToObject<int[]>(MyConfigManager.Instance.GetGameConfig("role_energy_rule").Replace("\"", string.Empty));
            ENERGY_INTERVAL = _rule_energyRefresh[0] * 60;//t 分钟转 秒

            //购买能量规则
            List<EnergyBuyRule> energyBuyRules = MyConfigManager.Instance.GetCollection<GameConfigCollection>("game").BuyEnergyCost;
            _rule_energyBuy = energyBuyRules.ToArray();

        }
    }

    /*
     * 获得购买能量需要的花费
     * */
    public int GetBuyEnergyCost()
    {
        Initialize();

        // The purchase count is clamped to the last rule, so with 3 rules and buy_times 5 the
        // price comes from rule index 2.
        int buy_times = this.buy_times;
        if (buy_times >= _rule_energyBuy.Length)
        {
            buy_times = _rule_energyBuy.Length - 1;
        }
        int price = _rule_energyBuy[buy_times].gold;

        return price;
    }

    // 购买获得能量
    public int GetBuyEnergyNum()
    {
        Initialize();

        int buy_times = this.buy_times;
        if (buy_times >= _rule_energyBuy.Length)
        {
            buy_times = _rule_energyBuy.Length - 1;
        }
        int num = _rule_energyBuy[buy_times].power;

        return num;
    }

    /// <summary>
    /// 购买能量次数
    /// </summary>
    public int buy_times;
    /// <summary>
    /// 上次恢复能量的时间
    /// </summary>
    public int last_refresh_time;



    object _updateKey;

    public void UpdateEnergy()
    {
        Initialize();

        if (mySingleton<PlayerInfo>.Instance.energy < mySingleton<PlayerInfo>.Instance.energy_max)
        {
            // Example with a 300 s interval, last_refresh_time 1000 and now 1700: add =
            // floor(700/300) = 2, last_refresh_time becomes 1600, and energy goes up by 2, capped
            // at energy_max.
            if (last_refresh_time + ENERGY_INTERVAL < ServerTime.Time)
            {
                int add = Mathf.FloorToInt((float)(ServerTime.Time - last_refresh_time) / (float)ENERGY_INTERVAL);

                last_refresh_time += ENERGY_INTERVAL * add;

                mySingleton<PlayerInfo>.Instance.energy = Mathf.Min(mySingleton<PlayerInfo>.Instance.energy + add, mySingleton<PlayerInfo>.Instance.energy_max);

                mySingleton<MyModelManager>.Instance.AddModel(new model.GetPlayerInfoModel(), false);
            }
        }
        else
        {
            //确保再第一次满之后恢复计时到正确位置
            //之前已经恢复过能量，而该计时器next是重新计时的，尽管满能量是就缺少计算last_refresh_time
            int add = Mathf.FloorToInt((float)(ServerTime.Time - last_refresh_time) / (float)ENERGY_INTERVAL);

            // last_refresh_time still moves forward in whole intervals while energy is full, so
            // regen resumes on the right tick after energy is spent.
            last_refresh_time += ENERGY_INTERVAL * add;
        }
    }

    public void UpdateEnergyTimer()
    {
        Initialize();

        UpdateEnergy();

        // Seconds until the next whole interval after last_refresh_time. A value of zero or less
        // becomes 1 so the coroutine never waits zero seconds.
        float seconds = last_refresh_time - ServerTime.Time + ENERGY_INTERVAL;

        if (seconds <= 0) { seconds = 1; }

        // Stopping by name first keeps only one pending DelayUpdate chain.
        StopCoroutine("DelayUpdate");
        StartCoroutine("DelayUpdate", seconds);
    }

    IEnumerator DelayUpdate(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        UpdateEnergyTimer();
    }
}

public class EnergyBuyJsonData
{
    public List<EnergyBuyRule> rules;
}

[System.Serializable]
public class EnergyBuyRule
{
    public int times;
    public int gold;
    public int power;
}
