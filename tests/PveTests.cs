using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Xunit;
using static Shared;

// PvE from the city, as a player goes it in a Host process: the story dungeons (chapters, entry sheet, line-up, the
// battle in scene 3, its result and back to the city), the line-up, the battle's own buttons, the level-up.
public class PveTests
{
    const string Dungeons = "GameUI2/UILayer_2/ui_Dungeons(Clone)";
    const string Entry = "GameUI2/UILayer_2/ui_DungeonEntry(Clone)";
    const string Embattle = "GameUI2/UILayer_3/ui_Embattle(Clone)";
    const string HeroList = "GameUI3/UILayer_2/ui_BattleHeroList(Clone)";
    const string Succ = "GameUI3/UILayer_2/ui_BattleSucc(Clone)";

    // A row of a config table (StreamingAssets/.../configs/<file>.json) by its id.
    static JsonNode Row(string file, int id) =>
        JsonNode.Parse(File.ReadAllText(Path.Combine(Src, "Assets", "StreamingAssets", "Data", "Android", "configs", file + ".json")))
            .AsObject().First().Value.AsArray().First(r => (int)r["id"] == id);

    // The dungeon map as the city's Dungeons building opens it once the login's dungeon states have come (the player
    // waits a moment), on the chapter of the next stage; Left goes back to chapter 1.
    static void OpenChapterOne(HostProcess host)
    {
        Thread.Sleep(1500);
        host.Run("click City/Buildings/Dungeons");
        host.Run("wait " + Dungeons + "/Container/2(Clone)/Map/Node1");
        host.Run("click " + Dungeons + "/LeftButton");
        host.Run("wait " + Dungeons + "/Container/1(Clone)/Map/Node1");
    }

    // Entry sheet of chapter 1's first stage -> Enter -> the line-up.
    static void ToLineUp(HostProcess host)
    {
        OpenChapterOne(host);
        host.Run("click " + Dungeons + "/Container/1(Clone)/Map/Node1");
        host.Run("wait " + Entry + "/EnterButton");
        host.Run("click " + Entry + "/EnterButton");
        host.Run("wait " + Embattle + "/StartButton");
    }

    [Fact]
    public void H1_AStoryStageIsFoughtFromItsEntrySheetAndWonBackToTheCity()
    {
        InCity("pve-h1", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenChapterOne(host);
            // the seed's stars on chapter 1's nodes: 10101 three, 10103 two
            host.Run("wait " + Dungeons + "/Container/1(Clone)/Map/Node1/ui_DungeonMiniStars(Clone)/Star3");
            host.Run("wait " + Dungeons + "/Container/1(Clone)/Map/Node3/ui_DungeonMiniStars(Clone)/Star2");

            var dungeon = Row("dungeon", 10101);
            host.Run("click " + Dungeons + "/Container/1(Clone)/Map/Node1");
            host.Run("wait " + Entry + "/EnterButton");
            var screen = host.Run("screen");
            Assert.Contains("  " + Entry + "/Text_Title = " + dungeon["name"], screen);
            Assert.Contains(screen, l => l.StartsWith("  button " + Entry + "/MonsterList/ui_DungeonMonsterItem(Clone)"));
            Assert.Contains(screen, l => l.StartsWith("  button " + Entry + "/DropList/ui_DungeonDropItem(Clone)"));
            host.Run("click " + Entry + "/EnterButton");
            host.Run("wait " + Embattle + "/StartButton");

            // too little energy: the server refuses and its message shows
            ps.player.energy = 2;
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + (string)Row("server_error", 5)["desc"]);
            ps.player.energy = 60;

            int times = ps.dungeons.First(d => d.dungeon_id == 10101).times;
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + HeroList + "/gameObj/Auto");
            host.Run("click " + HeroList + "/gameObj/Auto");
            host.Run("wait " + Succ + "/ButtonContinue 150");
            screen = host.Run("screen");
            Assert.Contains("  " + Succ + "/TextExp = +" + dungeon["team_exp"], screen);
            Assert.Contains("  " + Succ + "/TextLevel = Lv." + ps.player.level, screen);
            Assert.Contains(screen, l => l.StartsWith("  button " + Succ + "/Drops/ui_BattleSuccDropItem(Clone)"));
            Assert.Equal(3, screen.Count(l => l.StartsWith("  " + Succ + "/Heroes/") && l.Contains("/ExpChange = Exp +")));
            Assert.Equal(60 - 6, ps.player.energy);
            var state = ps.dungeons.First(d => d.dungeon_id == 10101);
            Assert.Equal(times + 1, state.times);
            Assert.True(state.star >= 1);

            // back in the city, on the entry sheet over the map; the resource bar shows the energy spent
            host.Run("click " + Succ + "/ButtonContinue");
            host.Run("wait " + Entry + "/EnterButton");
            host.Run("wait UIMain/Infos/Energy/Text");
            Assert.Contains("  UIMain/Infos/Energy/Text = " + ps.player.energy + "/" + ps.player.energy_max, host.Run("screen"));
        });
    }

    [Fact]
    public void N7_TheLineUpPicksHeroesForTheBattleAndRefusesAnEmptyOne()
    {
        InCity("pve-n7", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            ToLineUp(host);
            // the normal line-up kept from before (seed: heroes 1, 2, 3) is picked; tapping each puts it back
            var screen = host.Run("screen");
            Assert.Equal(3, screen.Count(l => l.StartsWith("  button " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)")));
            Assert.Contains("  " + Embattle + "/Score = " + ps.heroes.Sum(h => h.battle_force), screen);
            for (int i = 0; i < 3; i++) host.Run("click " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("wait !" + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + Text("embattle_select_tint"));

            // the list is sorted by level: its second hero is the seed's hero 2 (level 8); only it fights
            Assert.Contains("  " + Embattle + "/Content/ui_EmbattleHero(Clone)#1/Level = 8", host.Run("screen"));
            host.Run("click " + Embattle + "/Content/ui_EmbattleHero(Clone)#1");
            host.Run("wait " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + HeroList + "/gameObj/Container/ui_BattleHeroItem(Clone)");
            Assert.Equal(new[] { 2 }, ps.pending_heroes);
            Assert.Single(host.Run("screen"), l => l.StartsWith("  button " + HeroList + "/gameObj/Container/ui_BattleHeroItem(Clone)"));
        });
    }

    // Chapter 2's current stage (10201, harder monsters) from the map -> entry -> line-up.
    static void ToChapterTwoLineUp(HostProcess host)
    {
        Thread.Sleep(1500);
        host.Run("click City/Buildings/Dungeons");
        host.Run("wait " + Dungeons + "/Container/2(Clone)/Map/Node1");
        host.Run("click " + Dungeons + "/Container/2(Clone)/Map/Node1");
        host.Run("wait " + Entry + "/EnterButton");
        host.Run("click " + Entry + "/EnterButton");
        host.Run("wait " + Embattle + "/StartButton");
    }

    [Fact]
    public void N8_TheBattleWaitsForNextWaveCastsAnUltimatePausesAndQuitsToTheCity()
    {
        InCity("pve-n8", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            ToChapterTwoLineUp(host);
            host.Run("click " + Embattle + "/StartButton");
            string hero = HeroList + "/gameObj/Container/ui_BattleHeroItem(Clone)";
            host.Run("wait " + hero);
            Assert.Equal(10201, ps.pending_dungeon);
            Assert.Contains("  BattleUI/Hud/Text_Stage = 1/" + Row("dungeon", 10201)["stages"].AsArray().Count, host.Run("screen"));

            // without auto-fight a cleared wave waits for the next-wave button
            host.Run("wait BattleScene/NextBattle 60");
            host.Run("click BattleScene/NextBattle");
            host.Run("wait BattleUI/Hud/Text_Stage");
            host.Run("wait 2/2");

            // a hero whose energy is full casts its ultimate on a tap
            host.Run("wait " + hero + "/UseMark 60");
            host.Run("click " + hero + "/UIItem");
            host.Run("wait !" + hero + "/UseMark");

            // the pause menu: resume closes it, quit leaves for the city without a result
            const string menu = "GameUI3/UILayer_2/ui_BattleMenu(Clone)";
            host.Run("click BattleUI/Hud/btn_pause");
            host.Run("click " + menu + "/ButtonResume");
            host.Run("wait !" + menu);
            host.Run("click BattleUI/Hud/btn_pause");
            host.Run("click " + menu + "/ButtonQuit");
            host.Run("wait " + Entry + "/EnterButton");
            Assert.Equal(10201, ps.pending_dungeon);
            Assert.DoesNotContain(ps.dungeons, d => d.dungeon_id == 10201 && d.star > 0);
        });
    }

    [Fact]
    public void N8_ALostFightIsReportedLostAndShowsTheFailedPanel()
    {
        InCity("pve-n8-lost", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            ToChapterTwoLineUp(host);
            // only the weakest hero (level 5, last in the list) against chapter 2
            host.Run("click " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("click " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("wait " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            Assert.Contains("  " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)/Level = 5", host.Run("screen"));
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait GameUI3/UILayer_2/ui_BattleFailed(Clone)/ButtonContinue 120");
            Assert.Equal(0, ps.pending_dungeon);
            Assert.DoesNotContain(ps.dungeons, d => d.dungeon_id == 10201 && d.star > 0);
            host.Run("click GameUI3/UILayer_2/ui_BattleFailed(Clone)/ButtonContinue");
            host.Run("wait " + Entry + "/EnterButton");
        });
    }
}
