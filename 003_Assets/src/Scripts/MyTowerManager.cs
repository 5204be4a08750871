/*
 * Caches tower data. Initialize runs once: it fills stage slots 1 to MAX_TOWER_INDEX from the
 * tower dungeon chain, groups award rows by stage and level, and registers the hero and monster
 * attribute lookups with MyHeroManager for tower battles. SetStageInfo attaches a team to a slot
 * and keeps one HeroInfo per enemy id across calls. SetHeroAttrs and SetMonsterAttrs fill the maps
 * those lookups read, and SetReset empties them.
 */
using System.Collections.Generic;
using proto;
using System;

public class TowerAwardJsonData
{
    public List<TowerAwardConfig> rules;
}

[Serializable]
public class TowerAwardConfig
{
    public int stage;

    public int coin;

    public int score_tower;

    //需要人物的等级，用于奖励掉落等级
    public int level;
}

public class TowerStageInfo : ITipData
{
    public int index;

    public m_tower_team_toc team;

    public DungeonInfo config;
}

public class MyTowerManager : mySingleton<MyTowerManager>
{
    public static int MAX_TOWER_INDEX = 15;

    private bool _initialized;
    private readonly Dictionary<int, TowerAwardConfig[]> _awardConfig = new Dictionary<int, TowerAwardConfig[]>();
    /// <summary>
    /// Indexed by stage number, so slot 0 stays null; the length is fixed from MAX_TOWER_INDEX when
    /// the manager is constructed.
    /// </summary>
    private readonly TowerStageInfo[] _towerInfos = new TowerStageInfo[MAX_TOWER_INDEX + 1];
    private readonly Dictionary<int, HeroInfo> _enemies = new Dictionary<int, HeroInfo>();

    private readonly Dictionary<int, p_hero_attr> _heroAttrs = new Dictionary<int, p_hero_attr>();
    private readonly Dictionary<int, p_hero_attr> _monsterAttrs = new Dictionary<int, p_hero_attr>();

    public int StageIndex;

    public int ResetTimes;

    public int StageState;

    public void Initialize()
    {
        if (!_initialized)
        {
            LinkedListNode<DungeonState> stageNode = mySingleton<MyDungeonManager>.Instance.GetDungeonFirst(DungeonType.Tower);

            // Takes one dungeon node per stage from the first tower node, so the chain needs at
            // least MAX_TOWER_INDEX nodes.
            for (int index = 0, max = MAX_TOWER_INDEX; index < max; index++)
            {
                _towerInfos[index + 1] = new TowerStageInfo() 
                { 
                    index = index + 1, 
                    config = stageNode.Value.dungeonConfig 
                };

                stageNode = stageNode.Next;
            }

            DungeonConfigCollection c = mySingleton<MyConfigManager>.Instance.GetCollection<DungeonConfigCollection>("dungeons");
            int lastStage = -1;
            TowerAwardConfig[] target = null;
            // A new per-level array starts whenever the stage differs from the previous row, so a
            // stage's rows must be contiguous. Stages 1, 1, 2, 1 would leave stage 1 mapped to an
            // array holding only the last row. Each row lands at index level, from 0 to
            // MAX_ROLE_LEVEL.
            foreach (TowerAwardConfig award in c.TowerAwardConfigList)
            {
                if (lastStage != award.stage)
                {
                    lastStage = award.stage;
                    target = new TowerAwardConfig[GameUtility.MAX_ROLE_LEVEL + 1];
                    _awardConfig[lastStage] = target;
                }

                target[award.level] = award;
            }
          
            mySingleton<MyHeroManager>.Instance.RegHeroAttrDelegate(BattleType.Tower, GetHeroAttr);
            mySingleton<MyHeroManager>.Instance.RegMonsterAttrDelegate(BattleType.Tower, GetMonsterAttr);
            
            _initialized = true;
        }
    }

    /// <summary>
    /// Returns null when the stage has no rows, the level is past the array, or no row covers that
    /// level.
    /// </summary>
    public TowerAwardConfig GetAwardConfig(int stage_index, int level)
    {
        TowerAwardConfig config = null;

        TowerAwardConfig[] configList;

        if (_awardConfig.TryGetValue(stage_index, out configList))
        {
            if (level < configList.Length)
                config = configList[level];
        }

        return config;
    }

    public void SetMonsterAttrs(List<p_hero_attr> list)
    {
        foreach (var map in list)
        {
            _monsterAttrs[map.hero_id] = map;
        }
    }

    public void SetHeroAttrs(List<p_hero_attr> list)
    {
        foreach (p_hero_attr map in list)
        {
            _heroAttrs[map.hero_id] = map;
        }
    }

    /// <summary>
    /// Clears only the attribute maps; stage info and cached enemies stay.
    /// </summary>
    public void SetReset()
    {
        _heroAttrs.Clear();
        _monsterAttrs.Clear();
    }

    /// <summary>
    /// Expects slot 1 to MAX_TOWER_INDEX. Known enemies get the new p_hero data and are marked
    /// dirty; new ids get a HeroInfo whose config is looked up by hero_tid.
    /// </summary>
    public TowerStageInfo SetStageInfo(int stage_index, m_tower_team_toc team_info)
    {
        TowerStageInfo info = _towerInfos[stage_index];

        info.team = team_info;

        foreach (p_hero item in info.team.hero_list)
        {
            HeroInfo hero = null;

            if (_enemies.TryGetValue(item.id, out hero))
            {
                hero.heroData = item;
                hero.SetEquipDirty();
                hero.SetHeroDirty();
            }
            else
            {
                _enemies[item.id] = new HeroInfo()
                {
                    heroData = item,
                    heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(item.hero_tid),
                    id = item.id
                };
            }
        }

        return info;
    }

    public HeroInfo GetEnemyHeroInfo(int id)
    {
        HeroInfo result = null;

        _enemies.TryGetValue(id, out result);

        return result;
    }

    public TowerStageInfo GetStageInfo(int stage_index)
    {
        TowerStageInfo info = null;

        // Only the upper bound is checked, and index 0 yields null.
        if ((stage_index < _towerInfos.Length))
        {
            info = _towerInfos[stage_index];
        }

        return info;
    }

    public TowerStageInfo GetStageInfoByDungeonID(int dungeonId)
    {
        TowerStageInfo result = null;
        // A linear scan that skips the empty slot 0; it returns null when no stage uses the
        // dungeon id.
        foreach (TowerStageInfo info in _towerInfos)
        {
            if (info != null)
            {
                if (info.config.id == dungeonId)
                {
                    result = info;
                    break;
                }
            }
        }

        return result;

    }

    public void Clear()
    {

    }

    /// <summary>
    /// Returns null for an id with no stored attributes.
    /// </summary>
    private p_hero_attr GetMonsterAttr(int id)
    {
        p_hero_attr attr = null;

        _monsterAttrs.TryGetValue(id, out attr);

        return attr;
    }

    private p_hero_attr GetHeroAttr(int id)
    {
        p_hero_attr attr = null;

        _heroAttrs.TryGetValue(id, out attr);

        return attr;
    }
}
