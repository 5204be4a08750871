using System.Collections;
using System.Collections.Generic;
using Misc.Core.Tasks;
using proto;
using UnityEngine;

/// <summary>
/// The state of the fight in the battle scene (BattleSceneObject) and its rules.
/// A skill hits through its effects (SkillLvConfigInfo.effects), each happening with eff_rate per 10000. An effect whose id is
/// a buff (MySkillManager.CraeateBuff) is handed to the target as a buff; EFFECT_HEAL heals and any other effect (the plain
/// hit, id 0) deals attack * eff_params[0] / 10000 + eff_params[1], with the physical (hurt_type 1) or magic (hurt_type 2)
/// attack; EFFECT_ENERGY changes the target's energy by eff_params[0].
/// Damage is dodged with (dodge - hit - skill hit) per 10000, lowered by the defence (physical: minus (phy_def - phy_break), at
/// least a tenth; magic: times 1000 / (1000 + mag_def - mag_break)), doubled by a critical hit ((crit + skill crit - crit_avoid) per 10000).
/// </summary>
public class MyBattleManager : mySingleton<MyBattleManager>
{
    /// <summary>
    /// Effect ids with their own rules in CalculateDamage; any other id that is not a buff counts
    /// as plain damage.
    /// </summary>
    public const int EFFECT_HEAL = 100002;
    public const int EFFECT_ENERGY = 100003;

    // A new player's first scene 3 is the first battle (nothing enters it): it starts as First; a left battle sets Kong.
    public BattleType battleType = BattleType.First;
    public int DungeonId;
    public int TowerStage;
    public int ArenaNum;
    public int RandomSeed;
    public int AttOrDef;

    public List<p_hero> ArenaList = new List<p_hero>();
    public List<p_hero> ArenaRecordList = new List<p_hero>();
    public List<p_dungeon_drops> DropList = new List<p_dungeon_drops>();

    public List<Hero> leftHeros = new List<Hero>();
    public List<Hero> rightHeros = new List<Hero>();
    public Dictionary<int, float> damageMap = new Dictionary<int, float>();
    public Dictionary<int, List<float>> recordTimer = new Dictionary<int, List<float>>();
    public Dictionary<int, List<RecordInfo>> recordInfos = new Dictionary<int, List<RecordInfo>>();

    // Formation slots 1-6 for the left side, 7-12 for the right: the x of rows 1-3 (two slots a row), the y of the i-th hero
    // (slot i+1, i+7) and the x it walks in from. BattleAreas split the field into the rows 1-6 (Hero.Row).
    public readonly Dictionary<int, BattleFirstCoord> CoordMap = new Dictionary<int, BattleFirstCoord>();
    public readonly float[] BattleAreas = { -300f, -150f, 0f, 150f, 300f };

    private readonly Dictionary<int, List<p_dungeon_drops>> _stageDrops = new Dictionary<int, List<p_dungeon_drops>>();

    public MyBattleManager()
    {
        // Left slots mirror the right ones on x. Slot 1 stands at (-100, 0) and walks in from
        // -700; slot 7 stands at (100, 0) and walks in from 700.
        float[] x = { 100f, 140f, 220f, 260f, 340f, 380f };
        int[] y = { 0, -60, 30, -30, -70, 40 };
        for (int i = 0; i < 6; i++)
        {
            CoordMap[i + 1] = new BattleFirstCoord(-x[i], y[i], -700f);
            CoordMap[i + 7] = new BattleFirstCoord(x[i], y[i], 700f);
        }
    }

    /// <summary>
    /// Loads the battle scene after loading the units (heads), effects (skills) and stage backgrounds (scenes) it shows.
    /// </summary>
    public void EnterBattleScene(ArrayList heads, ArrayList skills, ArrayList scenes)
    {
        BattlePreloadTask task = new BattlePreloadTask();
        task.Heros = heads;
        task.Effects = skills;
        task.Bgs = scenes;
        TaskQueue queue = new TaskQueue();
        queue.Add(task);
        (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Loading) as UILoading).LoadScene((int)SceneDefine.Battle, queue);
    }

    /// <summary>
    /// The first battle's own side: the first-battle monsters of the hero table.
    /// </summary>
    public int[] firstIds
    {
        get { return new List<int>(mySingleton<MyHeroManager>.Instance.FirstMonsters.Keys).ToArray(); }
    }

    public DungeonInfo GetCurrentDungeon()
    {
        if (battleType == BattleType.First && DungeonId == 0)
        {
            // The first battle can start with no dungeon set, so it takes the first normal dungeon
            // and keeps that id.
            DungeonId = mySingleton<MyDungeonManager>.Instance.GetDungeonFirst(DungeonType.Normal).Value.dungeonConfig.id;
        }
        return mySingleton<MyDungeonManager>.Instance.GetDungeonInfo(DungeonId);
    }

    public void SetStageDrops(List<p_dungeon_stage_drops> list)
    {
        _stageDrops.Clear();
        // This is a new list rather than Clear, so a list handed out earlier keeps its old drops.
        DropList = new List<p_dungeon_drops>();
        foreach (p_dungeon_stage_drops stage in list)
        {
            // A repeated stateid keeps only its last drops here, but every stage's drops are added
            // to DropList.
            _stageDrops[stage.stateid] = stage.drops;
            DropList.AddRange(stage.drops);
        }
    }

    public List<p_dungeon_drops> GetStageDrops(int stage)
    {
        List<p_dungeon_drops> drops;
        // Null when the stage has no entry.
        _stageDrops.TryGetValue(stage, out drops);
        return drops;
    }

    public void SetRecordTimer(List<p_battle_record_event> list)
    {
        recordTimer.Clear();
        foreach (p_battle_record_event e in list)
        {
            // A repeated hero_id keeps only its last event.
            recordTimer[e.hero_id] = e.time;
        }
    }

    public void SetRecordInfos(List<p_battle_record_skill> list)
    {
        recordInfos.Clear();
        foreach (p_battle_record_skill s in list)
        {
            List<RecordInfo> infos = new List<RecordInfo>();
            // skill_id and time are paired by index, so time needs at least as many entries as
            // skill_id.
            for (int i = 0; i < s.skill_id.Count; i++)
            {
                RecordInfo info = new RecordInfo();
                info.skillid = s.skill_id[i];
                info.timer = s.time[i];
                infos.Add(info);
            }
            recordInfos[s.hero_id] = infos;
        }
    }

    /// <summary>
    /// The damage the left side dealt (reported for the guild war qualification).
    /// </summary>
    public int GetBattleDamage()
    {
        float total = 0;
        foreach (float damage in damageMap.Values)
        {
            total += damage;
        }
        // The float total is truncated toward zero, e.g. 1234.9 becomes 1234.
        return (int)total;
    }

    /// <summary>
    /// The enemies of a side.
    /// </summary>
    public List<Hero> GetHeroListByGroup(ushort group)
    {
        // Group 1 is the left side, so its enemies are on the right; every other value gets the
        // left list.
        return group == 1 ? rightHeros : leftHeros;
    }

    /// <summary>
    /// The living heroes a skill can aim at, seen from the side `group`: obj 1 its enemies (not the invisible ones), 2 its own
    /// side, 3 both. att_area 1 (area) keeps those within att_area_region of the enemy nearest to the hero; a charmed hero
    /// never aims at itself.
    /// </summary>
    public ArrayList GetSkillList(Hero hero, int att_area, int att_area_region, int group, int obj, SkillType type, bool isCharm)
    {
        List<Hero> side = GetHeroListByGroup((ushort)group);
        List<Hero> own = group == 1 ? leftHeros : rightHeros;
        List<Hero> candidates = new List<Hero>();
        if (obj != 2)
        {
            candidates.AddRange(side);
        }
        if (obj == 2 || obj == 3)
        {
            candidates.AddRange(own);
        }
        ArrayList list = new ArrayList();
        Hero nearest = null;
        foreach (Hero h in candidates)
        {
            // Dead heroes are always skipped; invisible ones only when aiming at enemies.
            if (h.IsDy || (isCharm && h == hero) || (obj == 1 && h.IsDisappear()))
            {
                continue;
            }
            list.Add(h);
            // Nearness is measured on DefaultPosition.x. With obj 3 only enemies count, so the
            // area centres on an enemy; with obj 2 it centres on an ally.
            if ((obj != 3 || side.Contains(h)) && (nearest == null || Mathf.Abs(h.DefaultPosition.x - hero.DefaultPosition.x) < Mathf.Abs(nearest.DefaultPosition.x - hero.DefaultPosition.x)))
            {
                nearest = h;
            }
        }
        if (att_area == 1 && nearest != null)
        {
            // The loop runs backwards so RemoveAt does not shift entries not yet visited.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                // Example: nearest at x 200 with region 150 keeps heroes from x 50 to 350.
                if (Mathf.Abs(((Hero)list[i]).DefaultPosition.x - nearest.DefaultPosition.x) > att_area_region)
                {
                    list.RemoveAt(i);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// The enemies of `group` attacking within trigger_args of the hero (trigger condition 1 of a triggered skill).
    /// </summary>
    public ArrayList GetTriggerSkillList(Hero hero, int trigger_args, ushort group, int obj, bool isCharm)
    {
        ArrayList list = new ArrayList();
        foreach (Hero h in GetHeroListByGroup(group))
        {
            // The distance is inclusive: a hero exactly trigger_args away still counts.
            if (!h.IsDy && h.IsAttacking && Mathf.Abs(h.DefaultPosition.x - hero.DefaultPosition.x) <= trigger_args)
            {
                list.Add(h);
            }
        }
        return list;
    }

    /// <summary>
    /// What the attacker's skill does to the target (see the class comment); `buffs` gets the effects to put on the target.
    /// </summary>
    public int CalculateDamage(Hero attacker, Hero target, SkillLvConfigInfo skill, List<EffectConfigInfo> effects, out GameUtility.DamageType damageType, out ArrayList buffs)
    {
        damageType = GameUtility.DamageType.Damage;
        buffs = new ArrayList();
        p_hero att = attacker.heroFightInfo.heroData;
        p_hero def = target.heroFightInfo.heroData;
        SkillConfigInfo config = skill.config;
        int attack = config.hurt_type == 2 ? att.mag_att : att.phy_att;
        int damage = 0;
        int heal = 0;
        int energy = 0;
        foreach (EffectConfigInfo effect in effects)
        {
            // Each effect rolls on its own, with eff_rate as a chance per 10000.
            if (MyRandom.Range(1, 10000) > effect.eff_rate)
            {
                continue;
            }
            // Buff effects add no heal, damage or energy; they are only passed on.
            if (mySingleton<MySkillManager>.Instance.CraeateBuff(effect.eff_id) != null)
            {
                buffs.Add(effect);
                continue;
            }
            // Example: attack 2000 with eff_params [15000, 50] gives 2000 * 1.5 + 50 = 3050. The
            // second parameter is optional.
            int value = (int)(attack * (effect.eff_params[0] * 0.0001f)) + (effect.eff_params.Length > 1 ? effect.eff_params[1] : 0);
            if (effect.eff_id == EFFECT_ENERGY)
            {
                // Energy uses eff_params[0] as it is, not scaled by attack.
                energy += effect.eff_params[0];
            }
            else if (effect.eff_id == EFFECT_HEAL)
            {
                heal += value;
            }
            else
            {
                damage += value;
            }
        }
        // Any heal wins: damage and energy rolled in the same skill are dropped.
        if (heal > 0)
        {
            damageType = GameUtility.DamageType.Heal;
            return heal;
        }
        // Without damage the energy change is returned, and it may be negative. With no energy
        // either, the result is 0 with type Damage.
        if (damage <= 0)
        {
            if (energy != 0)
            {
                damageType = GameUtility.DamageType.AddOrSubMp;
            }
            return energy;
        }
        // A dodge clears the buffs too, so nothing of the skill lands.
        if (MyRandom.Range(1, 10000) <= def.dodge - att.hit - config.hit)
        {
            damageType = GameUtility.DamageType.Dodge;
            buffs.Clear();
            return 0;
        }
        if (config.hurt_type == 2)
        {
            // Example: damage 3000, mag_def 600 and mag_break 100 give 3000 * 1000 / 1500 = 2000.
            damage = damage * 1000 / (1000 + Mathf.Max(0, def.mag_def - att.mag_break));
        }
        else
        {
            // Example: damage 1000, phy_def 1500 and phy_break 0 give max(100, -500) = 100, the
            // tenth floor.
            damage = Mathf.Max(damage / 10, damage - Mathf.Max(0, def.phy_def - att.phy_break));
        }
        // The crit roll comes after defence, so the doubling applies to the reduced damage.
        if (MyRandom.Range(1, 10000) <= att.crit + config.crit - def.crit_avoid)
        {
            damageType = GameUtility.DamageType.Crit;
            damage *= 2;
        }
        // A hit that lands always does at least 1.
        damage = Mathf.Max(1, damage);
        attacker.totalDamage += damage;
        return damage;
    }

    /// <summary>
    /// Forgets the fight (the battle scene is left).
    /// </summary>
    public void Clear()
    {
        // battleType, DungeonId and the arena fields are kept; only the fight, its drops and its
        // records are dropped.
        leftHeros.Clear();
        rightHeros.Clear();
        damageMap.Clear();
        _stageDrops.Clear();
        DropList = new List<p_dungeon_drops>();
        recordTimer.Clear();
        recordInfos.Clear();
    }
}
