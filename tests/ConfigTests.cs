using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Misc.Core.Tasks;
using UnityEngine;
using Xunit;
using static Shared;

// The shipped config tables and language file: the JSON packed into configs.unity3d as the build does, loaded by the
// game's own PreloadingConfigCollectionTask, read by the managers; every language key the code names has a text.
[Collection("Player loop")]
public class ConfigTests
{
    static void LoadShippedTables()
    {
        // Once the manager reports every table loaded, the call returns at once; only the first
        // caller builds the folder and runs the task.
        if (MyConfigManager.Instance.AllInitialized) return;
        Assert.NotNull(MySystemManager.Instance);
        // A new GUID-named folder per load, so each run starts without files left by an earlier
        // one.
        var dir = Path.Combine(Path.GetTempPath(), "config-test-" + Guid.NewGuid().ToString("N"));
        var android = Path.Combine(dir, "streaming", "Data", "Android");
        Directory.CreateDirectory(android);
        // The zip holds the configs directory's files at its root and sits under Data/Android,
        // where StreamingAssetsPath below makes the loader look.
        ZipFile.CreateFromDirectory(Path.Combine(Src, "Assets", "StreamingAssets", "Data", "Android", "configs"), Path.Combine(android, "configs.unity3d"));
        StandIn.StreamingAssetsPath = Path.Combine(dir, "streaming");
        StandIn.PersistentDataPath = Path.Combine(dir, "persistent");
        StandIn.ResourcesPath = Path.Combine(Src, "Assets", "Resources");
        // This comes after the paths are set, since the persistent folder is built from
        // PersistentDataPath.
        GameUtility.InitPersistentFolder();

        var queue = new TaskQueue();
        queue.Add(new PreloadingConfigCollectionTask());
        // Run only starts the queue; the task advances on frames, so the loop pumps one every 2 ms
        // and gives up after 20 seconds, and the assert after it turns a hang into a failure.
        queue.Run();
        var clock = Stopwatch.StartNew();
        while (!queue.AllFinished && clock.Elapsed.TotalSeconds < 20)
        {
            StandIn.Frame();
            System.Threading.Thread.Sleep(2);
        }
        Assert.True(queue.AllFinished);
        // Loading also leaves a copy of the packed file under the persistent res folder.
        Assert.True(File.Exists(Path.Combine(StandIn.PersistentDataPath, "res", "configs.unity3d")));
    }

    static object[] Collections()
    {
        // Each collection is fetched by its table name; a name or type that does not match yields
        // null, which the next test reports.
        var c = MyConfigManager.Instance;
        return new object[]
        {
            c.GetCollection<HeroConfigCollection>("heroes"), c.GetCollection<GoodsConfigCollection>("goods"),
            c.GetCollection<GameConfigCollection>("game"), c.GetCollection<DungeonConfigCollection>("dungeons"),
            c.GetCollection<SkillConfigCollection>("skills"), c.GetCollection<TaskConfigCollection>("tasks"),
            c.GetCollection<ChargeConfigCollection>("charge"), c.GetCollection<ChatConfigCollection>("chat"),
            c.GetCollection<GuildConfigCollection>("guild"), c.GetCollection<GuildWarConfigCollection>("guild_war"),
            c.GetCollection<LuckyWheelConfigCollection>("lucky_wheel"), c.GetCollection<RobpitConfigCollection>("robpit"),
            c.GetCollection<AttributeConfigCollection>("attribute"), c.GetCollection<SystemConfigCollection>("system"),
            c.GetCollection<TutorialConfigCollection>("tutorials"),
        };
    }

    [Fact]
    public void PreloadingTaskFindsEveryCollectionWithRows()
    {
        LoadShippedTables();
        Assert.True(MyConfigManager.Instance.AllInitialized);
        foreach (var collection in Collections())
        {
            Assert.NotNull(collection);
            foreach (var field in collection.GetType().GetFields())
            {
                var value = field.GetValue(collection);
                // Each public field must be non-null, and a field that is a collection needs more
                // than one entry: a table with a single row fails as well as an empty one.
                Assert.True(value != null && (!(value is ICollection c) || c.Count > 1), collection.GetType().Name + "." + field.Name);
            }
        }
        // Game settings the jobs read by key must hold non-empty text.
        foreach (var key in new[] { "hero_skill_open_rule", "first_charge_gift_id", "chest3open", "role_create_avatar_list", "firstname", "middlename", "surname", "role_energy_max", "role_energy_rule" })
            Assert.False(string.IsNullOrEmpty(MyConfigManager.Instance.GetGameConfig(key)), key);
    }

    // The managers index the rows as the jobs use them; every id one table names is a row of the table it points to.
    [Fact]
    public void TablesHoldTogetherInTheManagersThatReadThem()
    {
        LoadShippedTables();
        // The managers build their lookups, such as HeroConfigMap, from the tables loaded above,
        // so they are initialised only after the load.
        MyHeroManager.Instance.Initialize();
        MySkillManager.Instance.Initialize();
        MyDungeonManager.Instance.Initialize();
        MyTowerManager.Instance.Initialize();
        MyAttributesManager.Instance.Initialize();
        MyChargeManager.Instance.Initialize();
        MyChatManager.Instance.Initialize();
        MyGuildWarManage.Instance.Initialize();
        MyRobpitManager.Instance.Initialize();
        MyActivityManage.Instance.Initialize();
        MyMidasManager.Instance.Initialize();

        var goods = new HashSet<int>(MyConfigManager.Instance.GetCollection<GoodsConfigCollection>("goods").GoodsConfigList.Select(g => g.id));
        foreach (var hero in MyHeroManager.Instance.HeroConfigMap.Values)
        {
            Assert.Contains(hero.star_goods, goods);
            Assert.All(hero.skills, s => Assert.NotNull(MySkillManager.Instance.GetSkillConfig(s)));
            Assert.NotNull(MyHeroManager.Instance.GetGrowthConfig(hero.color, 1));
        }
        // Counts pinned to the shipped data: two normal chapters, and three entries in the first
        // elite chapter.
        Assert.Equal(2, MyDungeonManager.Instance.GetChapterList(DungeonType.Normal).Count);
        Assert.Equal(3, MyDungeonManager.Instance.GetChapterList(DungeonType.Elite).First.Value.Count);
        Assert.NotNull(MyTowerManager.Instance.GetStageInfo(MyTowerManager.MAX_TOWER_INDEX).config);
        foreach (var dungeon in MyConfigManager.Instance.GetCollection<DungeonConfigCollection>("dungeons").DungeonConfigList)
        {
            Assert.All(dungeon.drops, d => Assert.Contains(d, goods));
            // Monster lists come back as strings; they are parsed, and only positive ids are
            // looked up.
            foreach (var stage in dungeon.stages)
                Assert.All(MyDungeonManager.Instance.GetMonList(stage).Select(int.Parse).Where(m => m > 0),
                    m => Assert.True(MyHeroManager.Instance.MonsterConfigMap.ContainsKey(m), "monster " + m));
        }
        foreach (var equip in MyConfigManager.Instance.GetCollection<GoodsConfigCollection>("goods").GoodsConfigList.Where(g => g.type == GoodsType.Equip))
            Assert.NotNull(MyAttributesManager.Instance.GetGoodsUpgradeConfig(equip.color, 1));
        Assert.All(MyConfigManager.Instance.GetCollection<GameConfigCollection>("game").SignConfigList, s => Assert.Contains(s.goods_tid, goods));
        // The setting is stored in brackets, so "[8001]" is trimmed to 8001 before it is looked up
        // among the goods.
        Assert.Contains(int.Parse(MyConfigManager.Instance.GetGameConfig("first_charge_gift_id").Trim('[', ']')), goods);
        Assert.NotNull(MyChargeManager.Instance.GetGiftConfig(MyChargeManager.Instance.GetVipConfig(1).vip_day_gift));
        Assert.All(new[] { ChatChannel.World, ChatChannel.Guild, ChatChannel.Whisper }, ch => Assert.NotNull(MyChatManager.Instance.GetChannelRule(ch)));
        Assert.True(MyMidasManager.Instance.GetMidasCoin(GameUtility.MAX_ROLE_LEVEL) > 0);

        // the guild war's bought attack buff (row 3: physical attack +15 %) raises an attacker's attack by its share only
        var attacker = new HeroFightInfo { heroData = new proto.p_hero { phy_att = 110 } };
        // The buff id is set only around the call and put back to 0, so the singleton carries no
        // buff into other tests.
        MyGuildWarManage.Instance.buff_id_attack = 3;
        MyGuildWarManage.Instance.SetGuildWarBuff(attacker, 1);
        MyGuildWarManage.Instance.buff_id_attack = 0;
        // With 15 % of 110 being 16.5, the expected 126 shows the share is added as a whole 16.
        Assert.Equal(110 + 16, attacker.heroData.phy_att);
    }

    [Fact]
    public void EveryLanguageKeyTheCodeNamesHasAText()
    {
        StandIn.ResourcesPath = Path.Combine(Src, "Assets", "Resources");
        var language = MyLanguageManager.Instance;
        language.InitSysText();

        // Only calls with a literal string argument match; keys built at run time are added by
        // hand further down.
        var call = new Regex(@"(GetSysText|GetSysTextArray|GetRandomText)\s*\(\s*@?""([^""]*)""\s*\)");
        var keys = new HashSet<string>();
        foreach (var file in Directory.EnumerateFiles(Src, "*.cs", SearchOption.AllDirectories))
            foreach (Match m in call.Matches(File.ReadAllText(file)))
                keys.Add(m.Groups[2].Value);
        // A floor on the count, so a search that finds too few keys fails here instead of passing
        // an almost empty check.
        Assert.True(keys.Count > 300);
        // Prefab text lines of the form Key = value or TabTexts_Key = value also name language
        // keys.
        var prefabKey = new Regex(@"^\s*(Key|TabTexts_Key)\s*=\s*(\S+)\s*$", RegexOptions.Multiline);
        foreach (var file in Directory.EnumerateFiles(Path.Combine(Src, "Assets", "Resources"), "*.prefab", SearchOption.AllDirectories))
            foreach (Match m in prefabKey.Matches(File.ReadAllText(file)))
                keys.Add(m.Groups[2].Value);

        var flags = BindingFlags.NonPublic | BindingFlags.Static;
        // The private static prefixes are read by reflection; the old prefix followed by 0 to 4
        // gives five keys.
        var oldPrefix = (string)typeof(UILevelUp).GetField("OldKeyPrefix", flags).GetValue(null);
        for (int i = 0; i < 5; i++) keys.Add(oldPrefix + i);
        keys.Add((string)typeof(UILevelUp).GetField("NewKeyPrefix", flags).GetValue(null));
        // Enum member names serve directly as keys, while MoneyType and HeroCareer values are
        // numbered keys with a prefix.
        keys.UnionWith(Enum.GetNames(typeof(UIGoodsDetail.ButtonFunc)));
        keys.UnionWith(Enum.GetNames(typeof(UICraft.ActionType)));
        keys.UnionWith(Enum.GetValues(typeof(MoneyType)).Cast<int>().Select(v => "money_type_" + v));
        keys.UnionWith(Enum.GetValues(typeof(HeroCareer)).Cast<int>().Select(v => "herocareer_" + v));
        // herocareer_0 is added explicitly, besides the HeroCareer values above.
        keys.Add("herocareer_0");

        // The missing keys are sorted so the failure message lists them in a stable order.
        var missing = keys.Where(k => string.IsNullOrEmpty(language.GetSysText(k))).OrderBy(k => k).ToList();
        Assert.True(missing.Count == 0, "no text for: " + string.Join(", ", missing));
        // The gateway states text must split into exactly five entries.
        Assert.Equal(5, language.GetSysTextArray("gateway_states").Length);
    }
}
