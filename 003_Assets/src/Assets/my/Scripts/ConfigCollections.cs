/*
 * Each collection class does all its work in its constructor: it pulls several named tables from
 * the one bundle through MyConfigManager.Read and keeps the unwrapped list or object from each
 * wrapper in a public field. The collections share nothing but the bundle, so they can be built in
 * any order. A few reshape what they read: midas coins become an array indexed by level, skill
 * level rows are linked to their base skill, and the VIP tables are copied into arrays. Read gives
 * null for a missing table, so the field access chained on it throws NullReferenceException and
 * aborts that constructor.
 */
using System.Collections.Generic;
using UnityEngine;

// The 15 collections MyConfigManager.GetCollection<T>(name) hands out; each reads its tables from configs.unity3d.
public class HeroConfigCollection
{
    public List<HeroConfig> HeroConfigList;
    public List<MonsterConfig> MonsterConfigList;
    /// <summary>
    /// Read from its own "first_monster" table but through the same MonsterConfigList wrapper as
    /// the monster table, so both lists hold the same row type.
    /// </summary>
    public List<MonsterConfig> FirstMonsterList;
    public List<HeroGrowthConfig> HeroGrowthConfigList;
    public List<HeroStarUpgradeConfig> HeroStarUpgradeConfigList;

    public HeroConfigCollection(AssetBundle bundle)
    {
        HeroConfigList = MyConfigManager.Read<HeroConfigList>(bundle, "hero").heros;
        MonsterConfigList = MyConfigManager.Read<MonsterConfigList>(bundle, "monster").mons;
        FirstMonsterList = MyConfigManager.Read<MonsterConfigList>(bundle, "first_monster").mons;
        HeroGrowthConfigList = MyConfigManager.Read<HeroGrowthList>(bundle, "hero_growth").rules;
        HeroStarUpgradeConfigList = MyConfigManager.Read<HeroStarUpgradeList>(bundle, "hero_star").rules;
    }
}

public class GoodsConfigCollection
{
    public List<GoodsConfig> GoodsConfigList;
    public List<ComposeConfig> ComposeConfigList;

    public GoodsConfigCollection(AssetBundle bundle)
    {
        GoodsConfigList = MyConfigManager.Read<GoodsJSONData>(bundle, "goods").goods;
        ComposeConfigList = MyConfigManager.Read<ComposeJsonData>(bundle, "compose").rules;
    }
}

public class GameConfigCollection
{
    /// <summary>
    /// A single ArenaRules object, not a list, taken from the arena wrapper's rules field; the
    /// guild, guild war, lucky wheel and robpit common configs are read the same way.
    /// </summary>
    public ArenaRules ArenaRulesList;
    public List<MidasConfig> MidasConfigList;
    /// <summary>
    /// Coin amount per level: index i holds the coin of the row whose lv is i + 1.
    /// </summary>
    public int[] MidasCoinConfigList;
    public List<ShopConfig> ShopConfigList;
    public List<SignConfig> SignConfigList;
    public List<SignTreasureConfig> SignTreasureConfigList;
    public List<FeatureConfig> FeatureConfigList;
    public List<ChestConfig> ChestConfigList;
    public List<EnergyBuyRule> BuyEnergyCost;

    public GameConfigCollection(AssetBundle bundle)
    {
        ArenaRulesList = MyConfigManager.Read<ArenaJsonData>(bundle, "arena").rules;
        MidasConfigList = MyConfigManager.Read<MidasJsonData>(bundle, "midas").rules;
        List<MidasCoinConfig> coins = MyConfigManager.Read<MidasCoinJsonData>(bundle, "midas_coin").rules;
        // The array is sized by row count, so the table's lv values must run 1..Count. Example:
        // rows lv 1, 2, 3 with coins 100, 150, 200 give [100, 150, 200]. An lv above Count or
        // below 1 throws IndexOutOfRangeException, and a repeated lv overwrites the earlier coin
        // while another slot stays 0.
        MidasCoinConfigList = new int[coins.Count];
        foreach (MidasCoinConfig coin in coins)
        {
            MidasCoinConfigList[coin.lv - 1] = coin.coin;
        }
        ShopConfigList = MyConfigManager.Read<ShopJsonData>(bundle, "shop").rules;
        SignConfigList = MyConfigManager.Read<SignJsonData>(bundle, "sign").rules;
        SignTreasureConfigList = MyConfigManager.Read<SignTreasureJsonData>(bundle, "sign_treasure").rules;
        FeatureConfigList = MyConfigManager.Read<FeatureJsonData>(bundle, "feature").rules;
        ChestConfigList = MyConfigManager.Read<ChestJsonData>(bundle, "chest").rules;
        // The energy_buy rows are kept in table order; nothing here sorts or indexes them.
        BuyEnergyCost = MyConfigManager.Read<EnergyBuyJsonData>(bundle, "energy_buy").rules;
    }
}

public class DungeonConfigCollection
{
    public List<DungeonInfo> DungeonConfigList;
    public List<BattleStage> BattleStageList;
    public List<DropConfig> DropConfigList;
    public List<DungeonChestConfig> DungeonChestConfigList;
    public List<TowerAwardConfig> TowerAwardConfigList;

    public DungeonConfigCollection(AssetBundle bundle)
    {
        DungeonConfigList = MyConfigManager.Read<DungeonsList>(bundle, "dungeon").dungeons;
        // Stage and drop rows are kept as separate lists; nothing here links a stage to its drops
        // or to its dungeon.
        BattleStageList = MyConfigManager.Read<BattleStageList>(bundle, "stage").stages;
        DropConfigList = MyConfigManager.Read<DropConfigList>(bundle, "drop").drops;
        DungeonChestConfigList = MyConfigManager.Read<DungeonChestConfigJsonData>(bundle, "dungeon_chest").rules;
        TowerAwardConfigList = MyConfigManager.Read<TowerAwardJsonData>(bundle, "tower_award").rules;
    }
}

public class SkillConfigCollection
{
    public List<SkillLvConfigInfo> SkillConfigList;
    public List<EffectTypeConfig> EffectTypeList;

    public SkillConfigCollection(AssetBundle bundle)
    {
        // Base skills are indexed by id so that each level row below can find its base; a repeated
        // id keeps the row read last.
        Dictionary<int, SkillConfigInfo> skills = new Dictionary<int, SkillConfigInfo>();
        foreach (SkillConfigInfo skill in MyConfigManager.Read<SkillConfigList>(bundle, "skill").skills)
        {
            skills[skill.id] = skill;
        }
        // The base skill table has to be read before this one, since the loop after it resolves
        // every level row against the dictionary.
        SkillConfigList = MyConfigManager.Read<SkillConfigLvList>(bundle, "skill_lv").skills;
        foreach (SkillLvConfigInfo level in SkillConfigList)
        {
            // Every level row gets a reference to its base SkillConfigInfo, so the levels of one
            // skill share that one object; a base_id missing from the skill table throws
            // KeyNotFoundException and stops loading.
            level.config = skills[level.base_id];
        }
        EffectTypeList = MyConfigManager.Read<EffectTypeConfigList>(bundle, "effect_type").rules;
    }
}

public class TaskConfigCollection
{
    public List<TaskConfig> TaskConfigList;
    public List<TodolistConfig> TodolistConfigList;
    public List<TodoAwardListConfig> TodoAwardListConfigList;

    public TaskConfigCollection(AssetBundle bundle)
    {
        TaskConfigList = MyConfigManager.Read<TaskJsonList>(bundle, "task").tasks;
        TodolistConfigList = MyConfigManager.Read<TodolistJsonData>(bundle, "todolist").activitys;
        TodoAwardListConfigList = MyConfigManager.Read<TodoAwardListJsonData>(bundle, "todo_award").rules;
    }
}

public class ChargeConfigCollection
{
    public List<ChargeShopConfig> ChargeShopDataList;
    public List<ChargeAccConfig> ChargeAccConfigList;
    public List<ChargeContConfig> ChargeContConfigList;
    public List<GiftConfig> GiftConfigList;
    /// <summary>
    /// VIP rows are copied into arrays by ToArray, in the order the table lists them.
    /// </summary>
    public VipConfig[] VipConfigPool;
    public VipDescConfig[] VipDescPool;

    public ChargeConfigCollection(AssetBundle bundle)
    {
        ChargeShopDataList = MyConfigManager.Read<ChargeShopJsonData>(bundle, "charge_shop").rules;
        ChargeAccConfigList = MyConfigManager.Read<ChargeAccConfigJsonData>(bundle, "charge_acc").rules;
        ChargeContConfigList = MyConfigManager.Read<ChargeContJsonData>(bundle, "charge_cont").rules;
        GiftConfigList = MyConfigManager.Read<GiftConfigJsonData>(bundle, "gift").rules;
        VipConfigPool = MyConfigManager.Read<VipJsonData>(bundle, "vip").rules.ToArray();
        VipDescPool = MyConfigManager.Read<VipDescJsonData>(bundle, "vip_desc").rules.ToArray();
    }
}

public class ChatConfigCollection
{
    public List<ChatChannelRule> ChannelRuleList;
    public List<SystemNoticeConfig> SystemNoticeList;

    public ChatConfigCollection(AssetBundle bundle)
    {
        // Unlike the other tables, chat_channel has no wrapper object: its JSON text must be a
        // top-level array of ChatChannelRule rows.
        ChannelRuleList = MyConfigManager.Read<List<ChatChannelRule>>(bundle, "chat_channel");
        SystemNoticeList = MyConfigManager.Read<SystemNoticeJsonData>(bundle, "system_notice").rules;
    }
}

public class GuildConfigCollection
{
    public GuildCommonConfig CommonConfig;
    public List<GuildSignConfig> SignConfigList;

    public GuildConfigCollection(AssetBundle bundle)
    {
        // The guild table's rules field is one GuildCommonConfig object, while guild_sign gives a
        // list.
        CommonConfig = MyConfigManager.Read<GuildCommonConfigJsonData>(bundle, "guild").rules;
        SignConfigList = MyConfigManager.Read<GuildSignJsonData>(bundle, "guild_sign").rules;
    }
}

public class GuildWarConfigCollection
{
    public GuildWarCommonConfig GuildWarCommonConfig;
    public List<GuildWarDefendCommonConfig> DefendCommonConfig;
    public List<GuildWarAwardCommonConfig> AwardCommonConfig;
    public List<GuildWarBuffCommonConfig> BuffCommonConfig;
    public List<GuildWarScheduleCommonConfig> ScheduleCommonConfig;

    public GuildWarConfigCollection(AssetBundle bundle)
    {
        // guild_war yields one common config object; the defend, award, buff and schedule tables
        // each yield a list.
        GuildWarCommonConfig = MyConfigManager.Read<GuildWarCommonConfigJsonData>(bundle, "guild_war").rules;
        DefendCommonConfig = MyConfigManager.Read<GuildWarDefendCommonConfigJsonData>(bundle, "guild_war_defend").rules;
        AwardCommonConfig = MyConfigManager.Read<GuildWarAwardCommonConfigJsonData>(bundle, "guild_war_award").rules;
        BuffCommonConfig = MyConfigManager.Read<GuildWarBuffCommonConfigJsonData>(bundle, "guild_war_buff").rules;
        ScheduleCommonConfig = MyConfigManager.Read<GuildWarScheduleCommonConfigJsonData>(bundle, "guild_war_schedule").rules;
    }
}

public class LuckyWheelConfigCollection
{
    public LuckyWheelConfig LuckyConfig;
    public List<LuckyWheelAwardConfig> LuckyAwardConfig;
    public List<LuckyWheelStarConfig> LuckyStarConfig;
    public List<DayLoginActivityConfig> DayLoginActivityConfig;
    public List<RankActivityConfig> RankActivityConfig;

    public LuckyWheelConfigCollection(AssetBundle bundle)
    {
        // lucky_wheel is one object and the award and star tables are lists; this collection also
        // carries the day_login and rank_activity tables.
        LuckyConfig = MyConfigManager.Read<LuckyWheelConfigJsonData>(bundle, "lucky_wheel").rules;
        LuckyAwardConfig = MyConfigManager.Read<LuckyWheelAwardConfigJsonData>(bundle, "lucky_wheel_award").rules;
        LuckyStarConfig = MyConfigManager.Read<LuckyWheelStarConfigJsonData>(bundle, "lucky_wheel_star").rules;
        DayLoginActivityConfig = MyConfigManager.Read<DayLoginActivityConfigJsonData>(bundle, "day_login").rules;
        RankActivityConfig = MyConfigManager.Read<RankActivityConfigJsonData>(bundle, "rank_activity").rules;
    }
}

public class RobpitConfigCollection
{
    public RobpitCommonConfig CommonConfig;
    public List<RobpitAwardsConfig> AwardsConfig;
    public List<RobpitAwardContentConfig> AwardContentConfig;

    public RobpitConfigCollection(AssetBundle bundle)
    {
        CommonConfig = MyConfigManager.Read<RobpitConfigJsonData>(bundle, "robpit").rules;
        AwardsConfig = MyConfigManager.Read<RobpitAwardsConfigJsonData>(bundle, "robpit_awards").rules;
        AwardContentConfig = MyConfigManager.Read<RobpitAwardContentConfigJsonData>(bundle, "robpit_award_content").rules;
    }
}

public class AttributeConfigCollection
{
    public List<AttributeNode> AttrubuteNodeList;
    public List<StrengthenNode> StrengthenNodeList;
    public List<GoodsUpgradeConfig> GoodsUpgradeConfigList;

    public AttributeConfigCollection(AssetBundle bundle)
    {
        AttrubuteNodeList = MyConfigManager.Read<AttributeJsonData>(bundle, "attribute").rules;
        // The strengthen wrapper keeps its rows under strengthens rather than rules.
        StrengthenNodeList = MyConfigManager.Read<StrengthenJsonData>(bundle, "strengthen").strengthens;
        GoodsUpgradeConfigList = MyConfigManager.Read<GoodsUpgradeJSONData>(bundle, "goods_upgrade").rules;
    }
}

public class SystemConfigCollection
{
    /// <summary>
    /// Server error rows come as an array from the wrapper's errors field, not as a list.
    /// </summary>
    public ServerErrorConfig[] SystemErrorList;
    public List<ResourceData> ResourceVersionList;

    public SystemConfigCollection(AssetBundle bundle)
    {
        SystemErrorList = MyConfigManager.Read<ServerErrorJSON>(bundle, "server_error").errors;
        ResourceVersionList = MyConfigManager.Read<ResourceList>(bundle, "resource").rules;
    }
}

public class TutorialConfigCollection
{
    public List<TutorialConfig> TutorialConfigList;
    public List<TutorialTriggerConfig> TutorialTriggerConfigList;
    public List<StoryTalkConfig> StoryTalkConfigList;

    public TutorialConfigCollection(AssetBundle bundle)
    {
        TutorialConfigList = MyConfigManager.Read<TutorialJsonData>(bundle, "tutorial").rules;
        TutorialTriggerConfigList = MyConfigManager.Read<TutorialTriggerJsonData>(bundle, "tutorial_trigger").rules;
        StoryTalkConfigList = MyConfigManager.Read<StoryTalkJsonData>(bundle, "story_talk").rules;
    }
}
