/*
 * Keeps the skill and buff rules for battle: it loads the "skills" config once into lookup tables,
 * rebuilds the player's skill points from elapsed server time, chooses buff objects by effect id,
 * and picks trigger and target heroes for a skill. FindSkillTarget is the main target path: it
 * gets a candidate list from the battle manager, moves the nearest hero to the front with
 * InsertNearest, narrows the list by the skill's type through the distance, hit-point and random
 * helpers, then trims it to obj_max. Initialize must run before any lookup, because
 * GetSkillConfig, CraeateBuff and the finders read only the maps it fills.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class MySkillManager : mySingleton<MySkillManager>
{
    /// <summary>
    /// Zero means "not loaded yet"; UpdateSkillPoint then fills it from the VIP config for the
    /// player's current vip level.
    /// </summary>
    public int MAX_SKILL_POINT;
    /// <summary>
    /// Seconds of server time needed to regain one skill point.
    /// </summary>
    public int SKILL_POINT_INTERVAL = 300;

    /// <summary>
    /// Skill level configs keyed by their own id; GetSkillConfig returns null for an id that is not
    /// here.
    /// </summary>
    Dictionary<int, SkillLvConfigInfo> SkillMap = new Dictionary<int, SkillLvConfigInfo>();
    /// <summary>
    /// Buff type to the list of effect ids that build that buff type; CraeateBuff searches these
    /// lists.
    /// </summary>
    Dictionary<int, List<int>> EffectTypeMap = new Dictionary<int, List<int>>();

    /// <summary>
    /// Runs only once, guarded by _initialized; later calls do nothing even if the config
    /// collection changes.
    /// </summary>
    public void Initialize()
    {
        if(!_initialized)
        {
            SkillConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<SkillConfigCollection>("skills");
            InitSkillLv(collection);
            InitEffectType(collection);
            _initialized = true;
        }
    }

    public void InitSkillLv(SkillConfigCollection collection)
    {
        // A repeated id overwrites the earlier entry, so the last config with that id wins.
        foreach(SkillLvConfigInfo config in collection.SkillConfigList)
        {
            SkillMap[config.id] = config;
        }
    }

    public void InitEffectType(SkillConfigCollection collection)
    {
        foreach(EffectTypeConfig eff_type in collection.EffectTypeList)
        {
            // The ids field is a JSON array of integers, e.g. "[101,102]" becomes a two-item list.
            List<int> ids = LitJson.JsonMapper.ToObject<List<int>>(eff_type.ids);
            EffectTypeMap[eff_type.type] = ids;
        }
    }

    public SkillLvConfigInfo GetSkillConfig(int id)
    {
        SkillLvConfigInfo config = null;
        SkillMap.TryGetValue(id, out config);
        return config;
    }

    //>=X based on current time
    public void UpdateSkillPoint()
    {
        // When the VIP config is missing the cap stays 0, so the player's points are never below
        // the cap and no points are regained.
        if(MAX_SKILL_POINT == 0)
        {
            VipConfig vipConfig = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
            if(vipConfig != null)
            {
                mySingleton<MySkillManager>.Instance.MAX_SKILL_POINT = vipConfig.skill_point_max;
            }
        }

        if(mySingleton<PlayerInfo>.Instance.skill_point < MAX_SKILL_POINT)
        {
            //process skill point recover
            if (mySingleton<PlayerInfo>.Instance.skill_point_last_time + SKILL_POINT_INTERVAL < ServerTime.Time)
            {
                // Only whole intervals count: with an interval of 300 and 750 seconds elapsed, 2
                // points are regained and last_time moves ahead 600, so the other 150 seconds
                // count toward the next point.
                int recover_num = Mathf.FloorToInt((float)(ServerTime.Time - mySingleton<PlayerInfo>.Instance.skill_point_last_time) / SKILL_POINT_INTERVAL);
                mySingleton<PlayerInfo>.Instance.skill_point_last_time += SKILL_POINT_INTERVAL * recover_num;
                // The sum is capped, so points regained past the cap are lost.
                mySingleton<PlayerInfo>.Instance.skill_point = Mathf.Min(mySingleton<PlayerInfo>.Instance.skill_point + recover_num, MAX_SKILL_POINT);
            }
        }
        else
        {
            //if skill point max, update last_time only
            int recover_num = Mathf.FloorToInt((float)(ServerTime.Time - mySingleton<PlayerInfo>.Instance.skill_point_last_time) / SKILL_POINT_INTERVAL);
            // While full, last_time still moves ahead by whole intervals, so time spent at the cap
            // does not bank points for later.
            mySingleton<PlayerInfo>.Instance.skill_point_last_time += SKILL_POINT_INTERVAL * recover_num;
        }
    }

    //buff
    public IBuff CraeateBuff(int id)
    {
        // Returns null when no type lists the id; if several types list it, the last match in
        // dictionary order wins.
        IBuff buff  = null;
        // Every type is checked even after a match, so there is no early exit.
        foreach(int type in EffectTypeMap.Keys)
        {
            List<int> idList = EffectTypeMap[type];
            if(idList.Contains(id))
            {
                buff = CreateBuffByType(type);
            }
        }
        return buff;
    }

    /// <summary>
    /// Only types 2, 3 and 5 build a buff; any other type gives null.
    /// </summary>
    IBuff CreateBuffByType(int type)
    {
        IBuff buff = null;
        if (type == 2)
        {
            buff = new AttBuff();
        }
        else if (type == 3)
        {
            buff = new Buff();
        }
        else if(type == 5)
        {
            buff = new IntervalBuff();
        }

        return buff;
    }

    /// <summary>
    /// attack my（friends）
    /// </summary>
    public bool FindTriggerTarget(Hero hero, int skillId)
    {
        // Condition 1 fires when the battle manager finds any hero for the skill; 2 fires on low
        // hit points; 3 fires on a held state; any other value gives false.
        SkillLvConfigInfo skillConfig = GetSkillConfig(skillId);
        bool isTrigger = false;
        if(skillConfig.config.trigger_condi == 1)
        {
            ArrayList heroList = mySingleton<MyBattleManager>.Instance.GetTriggerSkillList(hero, skillConfig.config.trigger_args, hero.group, skillConfig.config.obj, hero.IsCharm());
            if (heroList.Count > 0)
            {
                isTrigger = true;
            }
        }
        else if(skillConfig.config.trigger_condi == 2)
        {
            // trigger_args is in ten-thousandths: 3000 gives 0.3, so the skill fires once the hero
            // is below 30% of max hit points.
            float percent = (float)hero.Hp / hero.heroFightInfo.hpMax;
            float condi = skillConfig.config.trigger_args * 0.0001f;
            if (percent < condi)
            {
                isTrigger = true;
            }
        }
        else if(skillConfig.config.trigger_condi == 3)
        {
            // The trigger argument is read as a state id that must be in the hero's buffState.
            if(hero.buffState.Contains(skillConfig.config.trigger_args))
            {
                isTrigger = true;
            }
        }

        return isTrigger;
    }

    public ArrayList FindSkillTarget(Hero hero, int skillId, int group, bool isFand = false)
    {
        // Targeting a config id that GetSkillConfig does not know fails here, because the code
        // reads skillConfig.config with no null check.
        SkillLvConfigInfo skillConfig = GetSkillConfig(skillId);
        ArrayList heroList = new ArrayList();
        ArrayList ret = new ArrayList();
        Hero singleTarget = null;
        // obj 4 targets the caster only; heroList stays empty, so none of the list-based branches
        // below run.
        if (skillConfig.config.obj == 4)
        {
            ret.Add(hero);
        }
        else 
        {
            heroList = mySingleton<MyBattleManager>.Instance.GetSkillList(hero, skillConfig.config.att_area, skillConfig.config.att_area_region, group, skillConfig.config.obj, (SkillType)skillConfig.config.type, hero.IsCharm());
        }

        // InsertNearest puts the nearest candidate first, so every later heroList[0] means
        // "nearest".
        if(heroList.Count > 0)
        {
            //最近对战目标， 
            InsertNearest(hero, ref heroList);

            // With isFand set, single skills take the nearest hero; otherwise effect_obj chooses
            // one.
            if(skillConfig.config.type == 1)//单体
            {
                if(isFand)
                {
                    ret.Add(heroList[0]);
                }
                else
                {
                     singleTarget = findObjByCondition(skillConfig.config.effect_obj, heroList, hero, skillConfig);
                    if (singleTarget != null)
                    {
                        ret.Add(singleTarget);
                    }
                   
                }
            }
            else if(skillConfig.config.type == 3)//弹射
            {
                // A bounce skill starts at one chosen hero (or the nearest one when none is found
                // and is_big is 1), then takes every candidate within attack_range of it, with
                // that start hero first.
                singleTarget = findObjByCondition(skillConfig.config.effect_obj, heroList, hero, skillConfig);
                if(singleTarget == null && skillConfig.config.is_big == 1)
                {
                    singleTarget = (Hero)heroList[0];
                }

                if(singleTarget != null)
                {
                    ret = GetDistanceList(singleTarget, heroList, skillConfig.config.attack_range, true);
                }

            }
            else if(skillConfig.config.type == 7)
            {
                // Type 7 takes only the one hero that effect_obj chooses.
                singleTarget = findObjByCondition(skillConfig.config.effect_obj, heroList, hero, skillConfig);
                if(singleTarget != null)
                {
                    ret.Add(singleTarget);
                }
            }
            else if(skillConfig.config.type == 13)
            {
                // Type 13 keeps candidates within att_area_region of the caster, then picks one at
                // random (condition 1 goes to the random branch).
                ret = GetDistanceList(hero, heroList, skillConfig.config.att_area_region);
                singleTarget = findObjByCondition(1, ret, hero, skillConfig);
                ret.Clear();
                if(singleTarget != null)
                {
                    ret.Add(singleTarget);
                }
            }
            else if(skillConfig.config.type == 4 || skillConfig.config.type == 6)//影响type=1
            {
                // ret is the same list object as heroList here, so the random trim below may
                // change heroList too.
                ret = heroList;
            }
            else if(skillConfig.config.type == 10 || skillConfig.config.type == 5)
            {
                // Types 10 and 5 take only the nearest candidate.
                ret.Add(heroList[0]);
            }
            else
            {       
                // Other types take the first obj_max candidates in list order, nearest first; with
                // isFand only the nearest is taken.
                if(isFand)
                {
                    ret.Add(heroList[0]);
                }
                else
                {
                    for (int i = 0; i < skillConfig.config.obj_max; i++)
                    {
                        if (i >= heroList.Count)
                            continue;
                        ret.Add(heroList[i]);
                    }
                }

            }

            // Trims to obj_max at random: e.g. with obj_max 3 and 5 targets, 3 of them are drawn
            // without repeats.
            if (skillConfig.config.obj_max > 1 && ret.Count > skillConfig.config.obj_max)
            {
                ret = GetRandomSequence(skillConfig.config.obj_max, ret);
            }
        }

        // With is_big 2, an empty result falls back to the whole candidate list.
        if(ret.Count == 0 && skillConfig.config.is_big == 2)
        {
            ret = heroList;
        }

        return ret;
    }

    /// <summary>
    /// Rule 3 takes the first entry, the nearest after InsertNearest; 2 takes the lowest hit-point
    /// ratio; 4 takes the farthest within range; any other value picks at random.
    /// </summary>
    Hero findObjByCondition(int type, ArrayList list, Hero hero, SkillLvConfigInfo skillConfig)
    {
        Hero singleTarget = null;
        if (type == 3)
        {
            singleTarget = (Hero)list[0];
        }
        else if (type == 2)
        {
            singleTarget = GetLowHp(list);
        }
        //基于我的最远
        else if (type == 4)
        {
            singleTarget = GetFarst(hero, list, skillConfig.config.att_area_region);
        }
        else
        {
            singleTarget = GetRandomHero(list);
        }

        return singleTarget;
    }

    /// <summary>
    /// Uses full 2D distance between default positions; only heroes closer than 2000 units can be
    /// moved to the front.
    /// </summary>
    public void InsertNearest(Hero hero, ref ArrayList list)
    {
        float distance = 0;
        float minDistance = 2000;
        Hero result = null;
        foreach (Hero r_hero in list)
        {
           
            distance = Vector2.Distance(hero.DefaultPosition, r_hero.DefaultPosition);
            if (distance < minDistance)
            {
                minDistance = distance;
                result = r_hero;
            }
        }

        list.Remove(result);
        list.Insert(0, result);
    }

    /// <summary>
    /// Ratios are compared with &lt;=, so on a tie the later hero wins: ratios 0.5, 0.3, 0.3 pick
    /// the third; a ratio above 1 is never picked.
    /// </summary>
    public Hero GetLowHp(ArrayList list)
    {
        float hp;
        float lastHp = 1;
        Hero result = null;
        foreach (Hero r_hero in list)
        {

            hp = (float)r_hero.Hp / r_hero.heroFightInfo.hpMax;
            if (hp <= lastHp)
            {
                lastHp = hp;
                result = r_hero;
            }
        }

        return result;
    }

    /// <summary>
    /// Compares x only and returns a one-entry list; that entry is null when no hero is within 2000
    /// on x.
    /// </summary>
    public ArrayList GetNearest(Hero hero, ArrayList list)
    {
        float distance = 0;
        float minDistance = 2000;
        Hero result = null;
        ArrayList ret = new ArrayList();
        foreach(Hero r_hero in list)
        {
            distance = Mathf.Abs(hero.DefaultPosition.x - r_hero.DefaultPosition.x);
            if(distance < minDistance)
            {
                minDistance = distance;
                result = r_hero;
            }
        }

        ret.Add(result);
        return ret;
    }

    /// <summary>
    /// Only heroes more than 10 and at most area_region apart on x count; the largest distance
    /// wins, and ties keep the earlier hero; returns null when none qualify.
    /// </summary>
    public Hero GetFarst(Hero hero, ArrayList list, int area_region)
    {
        float distance = 0;
        float lastDistance = 10;
        Hero result = null;
        for(int i = 0; i < list.Count; i++)
        {
            Hero r_hero = (Hero)list[i];
            distance = Mathf.Abs(hero.DefaultPosition.x - r_hero.DefaultPosition.x);
            if (distance <= area_region)
            {
                if(distance > lastDistance)
                {
                    lastDistance = distance; 
                    result = r_hero;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// A partial Fisher-Yates draw from the end of the list: each picked slot is overwritten by the
    /// last unpicked entry, so the input list is changed and total must not exceed its count.
    /// </summary>
    public ArrayList GetRandomSequence(int total, ArrayList list)
    {
        ArrayList result = new ArrayList(total);

        int count = list.Count - 1;
        for (int i = 0; i < total; i++)
        {
            //MyRandom.Range 左右都包括
            int index = MyRandom.Range(0, count);
            result.Add(list[index]);
            list[index] = list[count];
            count--;
        }

        return result;
    }

    public Hero GetRandomHero(ArrayList list)
    {
        Hero hero = null;
        if(list.Count > 0)
        {
            // The upper bound is inclusive, so every index from 0 to Count-1 can be drawn.
            int index = MyRandom.Range(0, list.Count - 1);
            hero = (Hero)list[index];
        }

        return hero;
    }

    /// <summary>
    /// Measures x distance on the heroes' current local transforms, not their default positions.
    /// </summary>
    public ArrayList GetDistanceList(Hero hero, ArrayList target, int area_region, bool isHeroFirst = false)
    {
        ArrayList heroList = new ArrayList();
        Hero   enemy;
        float  distance;
        for (int i = 0; i < target.Count; i++)
        {
            enemy = (Hero)target[i];
            distance = Mathf.Abs(enemy.transform.localPosition.x - hero.transform.localPosition.x);
            if (distance <= area_region)
            {
                // With isHeroFirst set, the reference hero, if in range, goes to the front instead
                // of in list order.
                if (!isHeroFirst || hero != enemy)
                {
                    heroList.Add(enemy);
                }
                else
                {
                    heroList.Insert(0, enemy);
                }
            }
        }

        return heroList;
    }

    /// <summary>
    /// Collects heroes of the given hero's own group whose x lies within area_region of the point
    /// vec.
    /// </summary>
    public ArrayList GetAoeList(Vector3 vec, Hero hero, int area_region)
    {
        ArrayList list = new ArrayList();
        float distance;

        //选取中心敌人
        List<Hero> heroList = mySingleton<MyBattleManager>.Instance.GetHeroListByGroup(hero.group);
        foreach (Hero enemy in heroList)
        {
            distance = Mathf.Abs(enemy.transform.localPosition.x - vec.x);
            if (distance <= area_region)
            {
                list.Add(enemy);
            }

        }

        return list;
    }

    //index from 0, 0 is the first skill
    public void GetSkillUnlockConfig(int index, out int lv, out int star)
    {
        // Parsed once: every run of digits in the "hero_skill_open_rule" config is read, and the
        // first twelve numbers form four (index, level, star) groups, so fewer than twelve makes
        // the match indexer throw.
        if(_SkillUnlockConfig == null)
        {
            string config = mySingleton<MyConfigManager>.Instance.GetGameConfig("hero_skill_open_rule");
            System.Text.RegularExpressions.MatchCollection match = System.Text.RegularExpressions.Regex.Matches(config, @"\d+");
            int count = match.Count;

            _SkillUnlockConfig = new Dictionary<int, int[]>();

            // e.g. numbers 0, 5, 1 as the first group map skill index 0 to level 5, star 1.
            for (int i = 0; i < 4; i++)
            {
                _SkillUnlockConfig[int.Parse(match[i * 3].Value)] = new int[] { int.Parse(match[i * 3 + 1].Value), int.Parse(match[i * 3 + 2].Value) };
            }
        }
        int[] ret = null;
        if (_SkillUnlockConfig.TryGetValue(index, out ret))
        {
            lv = ret[0];
            star = ret[1];
        }
        else
        {
            // An index not in the table gets level 0 and star 1.
            lv = 0;
            star = 1;
        }
    }

    private bool _initialized = false;
    private Dictionary<int, int[]> _SkillUnlockConfig;
}

public class SkillConfigList
{
    public List<SkillConfigInfo> skills;
}


public class SkillConfigLvList
{
    public List<SkillLvConfigInfo> skills;
}

public class EffectsConfigList
{
    public List<EffectConfigInfo> effects;
}

public class EffectTypeConfigList
{
    public List<EffectTypeConfig> rules;
}

[System.Serializable]
public class SkillConfigInfo
{
    public int id;
    public string name;
    public int skill_class; //1：普攻  2：主动  3：被动
    public int icon;
    public int hurt_type; //1 减法 2 乘法
    public int energy; 
    public int att_area;          //攻击类型 1：范围 2：全体 3：弹射 4：单体随机
    public int att_area_region; //有效范围
    public int cd; 
    public int hit;
    public int crit;
    public int type; //技能产生影响类型: 1：单体技能 2：全体技能 3：弹射技能 4：触发buff技能 5:范围攻击
    public int obj; //静态对象 1：敌方 2：己方 3：全体 4：自己
    public int att_times;           //技能叠加次数上限
    public int is_big;//1 动态选择最远目标  2 动态选择最近目标
    public int obj_max;
    public int skill_break; //是否打断其他技能 0：不打断 1：打断
    public int cont_skill; //连击技能 0：不是 1：是
    public int attack_range;
    public int special_effects; //特效
    public int attack_interval;//弹远攻击后目标依次受伤的时间
    public string desc; //技能描述
    public int effect_obj; //敌方动态对象 1:随机 . 2:有BUFF 3:生命值百分比最低
    public int open_lv;     //开启等级
    public int effect_sxfs;
    public int[] effect_path;
    public int effect_type;
    public int effect_id;
    public int target_again_find;    //寻敌方式, 0: 默认攻击方式, 1：技能攻击方式
    public int trigger_condi;//0: 不发动 1: 攻击我的 2：降到100千分比血量 3:得到状态30
    public int trigger_args;//条件参数
    public int effect_speed;//攻速
    public int baodian;//暴击率
    public int hit_list;//是否多段伤害，前端表现
    public string brief;//发动技能说明
}

[System.Serializable]
public class SkillLvConfigInfo : ITipData
{
    /// <summary>
    /// Level-specific entry; config holds the shared base skill fields that all the targeting code
    /// reads.
    /// </summary>
    public int id;
    public int base_id;
    public int lv;
    public int next_id;
    public int player_lv;
    public int coin;

    public List<EffectConfigInfo> effects;//特效 1为防御，2为恢复，3为攻击

    public EffectConfigInfo add_state;

    public SkillConfigInfo config;

    public string tips;
}


[System.Serializable]
public class EffectConfigInfo
{
    public int eff_obj;
    public float eff_lasttime;
    public int eff_rate;
    public int eff_id;
    public int[] eff_params;
}

[System.Serializable]
public class EffectTypeConfig
{
    /// <summary>
    /// Buff type used by CreateBuffByType; ids is the JSON integer list parsed in InitEffectType.
    /// </summary>
    public int type;
    public string ids;
}
