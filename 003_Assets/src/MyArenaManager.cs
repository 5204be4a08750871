/*
 * Caches the server's arena state and derives cooldown, remaining daily challenges, reset prices,
 * rank and defence lineup from it, together with rules read from the game config. Every read first
 * calls CheckArenaDirty, which asks the network arena controller for fresh info once after
 * SetDirty. SetArenaState stores the reply, reloads the rules so the VIP cooldown waiver is
 * current, and clears the flag. Until a state arrives, reads return defaults such as cost 0, 0
 * times left, rank 999 or a null target list.
 */
using System;
using System.Collections.Generic;
using gs=proto;

public class MyArenaManager : mySingleton<MyArenaManager>
{
    /// <summary>
    /// 挑战CD (秒)
    /// </summary>
    public int CHALLENGE_INTERVAL;

    /// <summary>
    /// 每日挑战次数上限
    /// </summary>
    public int MAX_CHALLENGE_TIMES;

    /// <summary>
    /// 重置挑战CD钻石价格
    /// </summary>
    public int[] CHALLENGE_TIME_RESETCOST;

    /// <summary>
    /// 重置挑战次数钻石价格
    /// </summary>
    public int[] CHALLENGE_TIMES_RESETCOST;

    private gs.t_arena_state _arenaState;

    public bool Challenged = false;

    /// <summary>
    /// Starts true so the first read requests arena info from the server.
    /// </summary>
    private bool _arena_dirty = true;
    public void Initialize()
    {
            GameConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<GameConfigCollection>("game");
            if (collection != null)
            {

                // The VIP level is read each time, so a VIP config with reset_arena_cd_times set
                // yields a zero cooldown; otherwise the configured challenge_cd applies.
                VipConfig vip = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
                if (vip != null && vip.reset_arena_cd_times != 0)
                {
                    CHALLENGE_INTERVAL = 0;
                }
                else
                {
                    CHALLENGE_INTERVAL = collection.ArenaRulesList.challenge_cd;
                }
                MAX_CHALLENGE_TIMES = collection.ArenaRulesList.challenge_times;
                CHALLENGE_TIME_RESETCOST = collection.ArenaRulesList.challenge_time_reset_cost;
                CHALLENGE_TIMES_RESETCOST = collection.ArenaRulesList.challenge_times_reset_cost;
            }
    }

    public void SetArenaState(gs.t_arena_state arena_state)
    {
        _arenaState = arena_state;
        // Rules are reloaded on every state update so the cooldown follows the current VIP level.
        Initialize();
        _arena_dirty = false;
    }

    public int GetTimesResetCost()
    {
        CheckArenaDirty();
        if (_arenaState == null)
        {
            return 0;
        }

        int times = _arenaState.challenge_times_reset_times;
        int length = CHALLENGE_TIMES_RESETCOST.Length;

        // The reset count indexes the price table and is clamped to its last entry. Example:
        // prices [10, 20, 50] after 5 resets give index 2, price 50.
        int resetCost = CHALLENGE_TIMES_RESETCOST[times < length ? times : length - 1];

        return resetCost;
    }

    public int GetTimeResetCost()
    {
        CheckArenaDirty();
        if (_arenaState == null)
        {
            return 0;
        }

        int times = _arenaState.challenge_time_reset_times;
        int length = CHALLENGE_TIME_RESETCOST.Length;

        // Same clamped lookup as GetTimesResetCost, using the cooldown reset count and its price
        // table.
        int resetCost = CHALLENGE_TIME_RESETCOST[times < length ? times : length - 1];

        return resetCost;
    }

    public int NextChallengeTime
    {
        get
        {
            CheckArenaDirty();
            int nextTime = 0;
            if (_arenaState != null)
            {
                VipConfig vip = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
                UnityEngine.Debug.Log(vip == null);
                // VIP players skip the cooldown: the next challenge time is the last challenge
                // time itself.
                if (vip != null && vip.reset_arena_cd_times != 0)
                {
                    nextTime = _arenaState.last_challenge_time;
                        
                }
                else
                {
                    nextTime = _arenaState.last_challenge_time + CHALLENGE_INTERVAL;
                    
                }
            }
            return nextTime;
        }
    }

    public bool ChallengeAvailable
    {
        get
        {
            CheckArenaDirty();
            // Needs server time strictly past NextChallengeTime and fewer challenges than the
            // daily cap. Example: last challenge 1000 and cooldown 600 give 1600; time 1600 fails,
            // 1601 passes.
            return _arenaState != null &&
                ServerTime.Time - NextChallengeTime > 0 &&
                MAX_CHALLENGE_TIMES > _arenaState.times;
        }
    }

    public int TimesLeft
    {
        get
        {
            CheckArenaDirty();
            return _arenaState != null ? MAX_CHALLENGE_TIMES - _arenaState.times : 0;
        }
    }

    public int Rank
    {
        get
        {
            CheckArenaDirty();
            return _arenaState != null ? _arenaState.rank : 999;
        }
    }

    public void SetDefender(System.Collections.Generic.List<int> heroes)
    {
        if (_arenaState != null)
        {
            // The cached lineup is replaced in place so GetDefenderHeroes shows the new ids at
            // once; the hero manager formation is set even when no state is cached.
            _arenaState.defend_hero_ids.Clear();
            heroes.ForEach((id) =>
            {
                _arenaState.defend_hero_ids.Add(id);
            });
        }

        mySingleton<MyHeroManager>.Instance.SetHeroFormation(BattleType.ArenaDefend,heroes.ToArray());
    }

    public System.Collections.Generic.List<IGridDataHolder> GetDefenderHeroes(out int score)
    {
        CheckArenaDirty();
        
        List<IGridDataHolder> heroes = new List<IGridDataHolder>();
        score = 0;
        if (_arenaState != null)
        {
            int heroCount = _arenaState.defend_hero_ids.Count;
            // Walks five slots: missing or zero ids add a null placeholder, a found hero adds
            // itself and its battle_force to score, and a positive id without hero info adds
            // nothing, so the list can then hold fewer than five entries.
            for (int i = 0; i < 5; i++)
            {
                int heroId = 0;
                if (i < heroCount && (heroId = _arenaState.defend_hero_ids[i]) > 0)
                {
                    HeroInfo info = mySingleton<MyHeroManager>.Instance.getHeroInfo(heroId);
                    if (info != null)
                    {
                        score += info.heroData.battle_force;
                        heroes.Add(info);
                    }
                }
                else
                {
                    heroes.Add(null);
                }
            }
        }

        return heroes;
    }

    public System.Collections.Generic.List<IGridDataHolder> GetChallengeTarget(int count)
    {
        CheckArenaDirty();
        List<IGridDataHolder> list = null;
        if(_arenaState == null)
        {
            return list;
        }
        
        // Too few cached opponents: a new target set is requested and this call returns null.
        if(count > _arenaState.arena_targets.Count)
        {
            mySingleton<MyNetManager>.Instance.arenaController.ChangeTarget();
            return list;
        }

        list = new List<IGridDataHolder>();
        // Targets are consumed from the front, so each opponent is handed out once and the next
        // call takes the following ones.
        while(list.Count < count)
        {
            list.Add(new UIArenaTargetData()
            {
                data = _arenaState.arena_targets[0]
            });
            _arenaState.arena_targets.RemoveAt(0);
        }
        return list;
    }

    private void CheckArenaDirty()
    {
        if (_arena_dirty)
        {
            // The flag is cleared right after the request so reads before the reply do not send it
            // again; they see the old state meanwhile.
            mySingleton<MyNetManager>.Instance.arenaController.GetArenaInfo();
            _arena_dirty = false;
        }
    }

    public void SetDirty()
    {
        _arena_dirty = true;
    }
    public void InitTrackDetectors()
    {
    }
}
public class ArenaJsonData
{
	public ArenaRules rules;
}

[Serializable]
public class ArenaRules
{
	public int challenge_times;
    public int challenge_cd;
    public int[] challenge_time_reset_cost;
    public int[] challenge_times_reset_cost;
}
