/*
 * Plays PvE through a real client in a HostProcess against an in-process GameServer.Server,
 * checking both what the client shows and what the server's player state records. Each test logs
 * in a fresh account, made unique by a Guid suffix. It steers the client with text commands to
 * host.Run: click, wait on a path or text (a leading ! waits for it to go), and screen, which
 * returns the shown lines. The server side is read through server.World.Players. Expected values
 * come from the config tables through Row and from strings looked up with Text, so they follow the
 * data.
 */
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
    /// <summary>
    /// Scene paths of the panels the tests drive. The layer part locates the panel, and (Clone) is
    /// the name Unity gives an instantiated prefab.
    /// </summary>
    const string Dungeons = "GameUI2/UILayer_2/ui_Dungeons(Clone)";
    const string Entry = "GameUI2/UILayer_2/ui_DungeonEntry(Clone)";
    const string Embattle = "GameUI2/UILayer_3/ui_Embattle(Clone)";
    const string HeroList = "GameUI3/UILayer_2/ui_BattleHeroList(Clone)";
    const string Succ = "GameUI3/UILayer_2/ui_BattleSucc(Clone)";

    // As Shared.InCity, with the account's player set up by `seed` before its first login.
    static void InCityAs(string prefix, Action<GameServer.PlayerState> seed, Action<GameServer.Server, HostProcess, string> job)
    {
        // The client is pointed at server.HttpPort, so the test needs no fixed port.
        var server = GameServer.Server.Start(0, 0, Root);
        string account = prefix + "-" + Guid.NewGuid().ToString("N");
        try
        {
            // The seed runs on the state Login returns, before the HostProcess starts, so the
            // client's first login already sees it.
            seed(server.World.Login(account));
            using (var host = new HostProcess(server.HttpPort, account))
            {
                ToMainCity(host);
                job(server, host, account);
                // Checked while the host is still open, after the job, so an exception anywhere in
                // the job's client run fails the test.
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }

    // A row of a config table (StreamingAssets/.../configs/<file>.json) by its id.
    static JsonNode Row(string file, int id) =>
        Table(file)
            .AsObject().First().Value.AsArray().First(r => (int)r["id"] == id);

    // The dungeon map as the city's Dungeons building opens it once the login's dungeon states have come (the player
    // waits a moment), on the chapter of the next stage; Left goes back to chapter 1.
    static void OpenChapterOne(HostProcess host)
    {
        Thread.Sleep(1500);
        host.Run("click City/Buildings/Dungeons");
        // Waiting for chapter 2's node first makes sure the map is built before Left is pressed.
        host.Run("wait " + Dungeons + "/Container/2(Clone)/Map/Node1");
        host.Run("click " + Dungeons + "/LeftButton");
        host.Run("wait " + Dungeons + "/Container/1(Clone)/Map/Node1");
    }

    // Entry sheet of chapter 1's first stage -> Enter -> the line-up.
    static void ToLineUp(HostProcess host)
    {
        OpenChapterOne(host);
        StageToLineUp(host, Dungeons + "/Container/1(Clone)/Map/Node1");
    }

    // A stage on the map -> its entry sheet -> Enter -> the line-up.
    static void StageToLineUp(HostProcess host, string stage)
    {
        // A stage node, then the entry sheet's Enter, then the line-up's Start button. Each click
        // waits for the next panel so no click lands on a panel still loading.
        host.Run("click " + stage);
        host.Run("wait " + Entry + "/EnterButton");
        host.Run("click " + Entry + "/EnterButton");
        host.Run("wait " + Embattle + "/StartButton");
    }

    [Fact]
    public void AStoryStageIsFoughtFromItsEntrySheetAndWonBackToTheCity()
    {
        InCity("pve-h1", (server, host, account) =>
        {
            // The server's own state for this account, read after client actions to check what the
            // server recorded.
            var ps = server.World.Players[account];
            OpenChapterOne(host);
            // the seed's stars on chapter 1's nodes: 10101 three, 10103 two
            host.Run("wait " + Dungeons + "/Container/1(Clone)/Map/Node1/ui_DungeonMiniStars(Clone)/Star3");
            host.Run("wait " + Dungeons + "/Container/1(Clone)/Map/Node3/ui_DungeonMiniStars(Clone)/Star2");

            var dungeon = Row("dungeon", 10101);
            host.Run("click " + Dungeons + "/Container/1(Clone)/Map/Node1");
            host.Run("wait " + Entry + "/EnterButton");
            var screen = host.Run("screen");
            // Screen lines take the form two spaces, path, " = ", text, so the title and energy
            // cost must match the dungeon row exactly.
            Assert.Contains("  " + Entry + "/Text_Title = " + dungeon["name"], screen);
            Assert.Contains("  " + Entry + "/Text_Energy = " + dungeon["power"], screen);
            // Button lines start with "  button " and a path; only the presence of monster and
            // drop items is checked, not their count.
            Assert.Contains(screen, l => l.StartsWith("  button " + Entry + "/MonsterList/ui_DungeonMonsterItem(Clone)"));
            Assert.Contains(screen, l => l.StartsWith("  button " + Entry + "/DropList/ui_DungeonDropItem(Clone)"));
            host.Run("click " + Entry + "/EnterButton");
            host.Run("wait " + Embattle + "/StartButton");

            // too little energy: the server refuses and its message shows
            ps.player.energy = 2;
            host.Run("click " + Embattle + "/StartButton");
            // The refusal shows the description of server_error row 5.
            host.Run("wait " + (string)Row("server_error", 5)["desc"]);
            // Restored to a known 60 so that the energy after the fight can be computed exactly.
            ps.player.energy = 60;

            // The play count before the fight; the server must add exactly one.
            int times = ps.dungeons.First(d => d.dungeon_id == 10101).times;
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + HeroList + "/gameObj/Auto");
            host.Run("click " + HeroList + "/gameObj/Auto");
            // The trailing number gives this wait a longer limit, because the auto fight has to
            // finish first.
            host.Run("wait " + Succ + "/ButtonContinue 150");
            screen = host.Run("screen");
            Assert.Contains("  " + Succ + "/TextExp = +" + dungeon["team_exp"], screen);
            Assert.Contains("  " + Succ + "/TextLevel = Lv." + ps.player.level, screen);
            Assert.Contains(screen, l => l.StartsWith("  button " + Succ + "/Drops/ui_BattleSuccDropItem(Clone)"));
            // Exactly three heroes show an exp change, one per hero of the kept line-up.
            Assert.Equal(3, screen.Count(l => l.StartsWith("  " + Succ + "/Heroes/") && l.Contains("/ExpChange = Exp +")));
            // Worked example: if the row's power were 6, the energy must read 54 after the win.
            Assert.Equal(60 - (int)dungeon["power"], ps.player.energy);
            var state = ps.dungeons.First(d => d.dungeon_id == 10101);
            Assert.Equal(times + 1, state.times);
            Assert.True(state.star >= 1);

            // back in the city, on the entry sheet over the map; the resource bar shows the energy spent
            host.Run("click " + Succ + "/ButtonContinue");
            host.Run("wait " + Entry + "/EnterButton");
            host.Run("wait UIMain/Infos/Energy/Text");
            // The resource bar reads energy/energy_max as the server now holds them, so a stale
            // client value fails here.
            Assert.Contains("  UIMain/Infos/Energy/Text = " + ps.player.energy + "/" + ps.player.energy_max, host.Run("screen"));
        });
    }

    [Fact]
    public void TheLineUpPicksHeroesForTheBattleAndRefusesAnEmptyOne()
    {
        InCity("pve-n7", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            ToLineUp(host);
            // the normal line-up kept from before (seed: heroes 1, 2, 3) is picked; tapping each puts it back
            var screen = host.Run("screen");
            // Three line-up slots are filled, one per kept hero.
            Assert.Equal(3, screen.Count(l => l.StartsWith("  button " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)")));
            // The score shown is the sum of battle_force over the account's heroes, as the server
            // holds them.
            Assert.Contains("  " + Embattle + "/Score = " + ps.heroes.Sum(h => h.battle_force), screen);
            // Each tap on the first slot removes that hero, so three taps always hit the current
            // first one and empty the line-up.
            for (int i = 0; i < 3; i++) host.Run("click " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("wait !" + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("click " + Embattle + "/StartButton");
            // Start with an empty line-up shows the select tint instead of starting a fight.
            host.Run("wait " + Text("embattle_select_tint"));

            // the list is sorted by level: its second hero is the seed's hero 2 (level 8); only it fights
            Assert.Contains("  " + Embattle + "/Content/ui_EmbattleHero(Clone)#1/Level = 8", host.Run("screen"));
            host.Run("click " + Embattle + "/Content/ui_EmbattleHero(Clone)#1");
            host.Run("wait " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + HeroList + "/gameObj/Container/ui_BattleHeroItem(Clone)");
            // The server got exactly hero 2 as the fight's heroes, so one pick made one fighter.
            Assert.Equal(new[] { 2 }, ps.pending_heroes);
            Assert.Single(host.Run("screen"), l => l.StartsWith("  button " + HeroList + "/gameObj/Container/ui_BattleHeroItem(Clone)"));
        });
    }

    // A stage of the chapter the map opens on from the map -> entry -> line-up (chapter 2's current stage 10201 has
    // harder monsters).
    static void ToStageLineUp(HostProcess host, int chapter = 2, int node = 1)
    {
        // Waits for the login's dungeon states, as in OpenChapterOne.
        Thread.Sleep(1500);
        string stage = Dungeons + "/Container/" + chapter + "(Clone)/Map/Node" + node;
        host.Run("click City/Buildings/Dungeons");
        host.Run("wait " + stage);
        StageToLineUp(host, stage);
    }

    [Fact]
    public void TheBattleWaitsForNextWaveCastsAnUltimatePausesAndQuitsToTheCity()
    {
        InCity("pve-n8", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            ToStageLineUp(host);
            host.Run("click " + Embattle + "/StartButton");
            string hero = HeroList + "/gameObj/Container/ui_BattleHeroItem(Clone)";
            host.Run("wait " + hero);
            // The server marks 10201 as the fight in progress once Start is accepted.
            Assert.Equal(10201, ps.pending_dungeon);
            // The hud counts waves as current/total, the total being the length of the row's
            // stages array.
            Assert.Contains("  BattleUI/Hud/Text_Stage = 1/" + Row("dungeon", 10201)["stages"].AsArray().Count, host.Run("screen"));

            // without auto-fight a cleared wave waits for the next-wave button
            host.Run("wait BattleScene/NextBattle 60");
            host.Run("click BattleScene/NextBattle");
            host.Run("wait BattleUI/Hud/Text_Stage");
            // Waits for the hud text to read the second of two waves.
            host.Run("wait 2/2");

            // a hero whose energy is full casts its ultimate on a tap
            host.Run("wait " + hero + "/UseMark 60");
            host.Run("click " + hero + "/UIItem");
            // The use mark disappears once the ultimate is cast.
            host.Run("wait !" + hero + "/UseMark");

            // the pause menu holds the battle's timer; resume closes it and the timer goes on, quit leaves for the city
            // without a result
            const string menu = "GameUI3/UILayer_2/ui_BattleMenu(Clone)", timer = "  BattleUI/Hud/Text_Timer = ";
            host.Run("click BattleUI/Hud/btn_pause");
            // The timer line is taken once the menu is open, while the timer is held.
            string held = host.Run("screen").First(l => l.StartsWith(timer));
            Thread.Sleep(2500);
            // After 2.5 seconds the same timer line must still be on screen, which shows the pause
            // stopped the clock.
            Assert.Contains(held, host.Run("screen"));
            host.Run("click " + menu + "/ButtonResume");
            host.Run("wait !" + menu);
            // After resume, the timer line must change within the wait.
            ScreenWhen(host, s => s.Any(l => l.StartsWith(timer) && l != held), 10);
            host.Run("click BattleUI/Hud/btn_pause");
            host.Run("click " + menu + "/ButtonQuit");
            host.Run("wait " + Entry + "/EnterButton");
            // Quitting reports no result, so the server still holds 10201 as in progress and
            // records no star for it.
            Assert.Equal(10201, ps.pending_dungeon);
            Assert.DoesNotContain(ps.dungeons, d => d.dungeon_id == 10201 && d.star > 0);
        });
    }

    [Fact]
    public void ALostFightIsReportedLostAndShowsTheFailedPanelAndTheNextFightEndsAsWell()
    {
        InCity("pve-n8-lost", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            ToStageLineUp(host);
            // only the weakest hero (level 5, last in the list) against chapter 2
            host.Run("click " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("click " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("wait " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)");
            Assert.Contains("  " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)/Level = 5", host.Run("screen"));
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait GameUI3/UILayer_2/ui_BattleFailed(Clone)/ButtonContinue 120");
            // The lost result was reported: the server cleared the fight in progress and gave no
            // star.
            Assert.Equal(0, ps.pending_dungeon);
            Assert.DoesNotContain(ps.dungeons, d => d.dungeon_id == 10201 && d.star > 0);
            host.Run("click GameUI3/UILayer_2/ui_BattleFailed(Clone)/ButtonContinue");
            host.Run("wait " + Entry + "/EnterButton");

            // the next fight in the login: its own hero list (the one hero), and its result again
            host.Run("click " + Entry + "/EnterButton");
            host.Run("wait " + Embattle + "/StartButton");
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + HeroList + "/gameObj/Container/ui_BattleHeroItem(Clone)");
            // The second fight builds its own hero list with only the one hero, not a list kept
            // from the lost fight.
            Assert.Single(host.Run("screen"), l => l.StartsWith("  button " + HeroList + "/gameObj/Container/ui_BattleHeroItem(Clone)"));
            Assert.Equal(10201, ps.pending_dungeon);
            host.Run("wait GameUI3/UILayer_2/ui_BattleFailed(Clone)/ButtonContinue 120");
            // The second loss is reported too and clears the fight in progress again.
            Assert.Equal(0, ps.pending_dungeon);
        });
    }

    [Fact]
    public void ABattlesExpRaisesTheLevelShowsTheLevelUpAndOpensTheLevelsFeature()
    {
        // a level-9 player one exp short of level 10, where the trial dungeons open
        InCityAs("pve-n11", ps => { ps.player.level = 9; ps.player.exp = ps.player.exp_max - 1; }, (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var trial = Row("feature", 6);
            // Before the level-up the Trial building shows the locked tint, filled with the
            // feature's desc and level.
            string locked = string.Format(Text("feature_locked_tint"), trial["desc"], trial["level"]);
            host.Run("click City/Buildings/Trial");
            host.Run("wait " + locked);

            ToLineUp(host);
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + HeroList + "/gameObj/Auto");
            host.Run("click " + HeroList + "/gameObj/Auto");
            const string levelUp = "GameUI3/UILayer_2/ui_LevelUp(Clone)";
            host.Run("wait " + levelUp + "/ButtonClose 150");
            // The server raised the level as soon as the battle's exp arrived.
            Assert.Equal(10, ps.player.level);
            var screen = host.Run("screen");
            // The level-up panel shows old and new level with the strings from Text, and lists the
            // trial feature as opened.
            Assert.Contains("  " + levelUp + "/Old/Level = " + string.Format(Text("levelup_oldvalue_0"), 9), screen);
            Assert.Contains("  " + levelUp + "/New/Level = " + string.Format(Text("levelup_newvalue"), 10), screen);
            Assert.Contains("  " + levelUp + "/Old/Feature = " + string.Format(Text("levelup_oldvalue_4"), trial["desc"]), screen);
            host.Run("click " + levelUp + "/ButtonClose");
            host.Run("wait !" + levelUp);

            // back in the city the trial dungeons open
            host.Run("click " + Succ + "/ButtonContinue");
            host.Run("wait " + Entry + "/EnterButton");
            // Two backs close the entry sheet and then the dungeon map, so the Trial building can
            // be tapped in the city.
            host.Run("click UIMain/btn_back");
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + Dungeons);
            host.Run("click City/Buildings/Trial");
            // The trial hub now opens instead of the locked tint.
            host.Run("wait GameUI2/UILayer_2/ui_MaterialDungeon(Clone)");
        });
    }

    /// <summary>
    /// The shared message box whose ButtonOk confirms the prompts below.
    /// </summary>
    const string Box = "ui_Static(Clone)/MessageBox";

    [Fact]
    public void AThreeStarStageSweepsOnceAndAskForVipToSweepMany()
    {
        InCity("pve-h2", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenChapterOne(host);
            host.Run("click " + Dungeons + "/Container/1(Clone)/Map/Node1");
            host.Run("wait " + Entry + "/FarmContainer/ButtonTimes1");
            // The many-times sweep button is labeled with 10 sweeps.
            Assert.Contains("  " + Entry + "/FarmContainer/ButtonTimesN/ButtonTextNText = " + string.Format(Text("dungeonentry_timesn"), 10), host.Run("screen"));

            // VIP 1 sweeps once but not many times: the box offers the recharge
            host.Run("click " + Entry + "/FarmContainer/ButtonTimesN");
            // The sweep-many tap is answered with the VIP prompt, whose text is built from the VIP
            // tint and the sweep-multi tint; Ok leads to the charge panel.
            host.Run("wait " + string.Format(Text("charge_vip_tint"), Text("vip_tint_sweepmulti"), 2));
            host.Run("click " + Box + "/ButtonOk");
            const string charge = "GameUI2/UILayer_2/ui_Charge(Clone)";
            host.Run("wait " + charge + "/ButtonClose");
            host.Run("click " + charge + "/ButtonClose");
            host.Run("wait !" + charge);

            // The sweep count is checked against goods 2031, read again after the sweep.
            var scroll = ps.goods.First(g => g.goods_tid == 2031);
            int scrolls = scroll.num, energy = ps.player.energy, times = ps.dungeons.First(d => d.dungeon_id == 10101).times;
            host.Run("click " + Entry + "/FarmContainer/ButtonTimes1");
            const string result = "GameUI2/UILayer_2/ui_DungeonFarmResult(Clone)";
            host.Run("wait " + result + "/ButtonClose");
            var screen = host.Run("screen");
            // The farm result lists one entry for the single sweep, with the stage's team exp.
            Assert.Contains("  " + result + "/Container/ui_DungeonFarmItem(Clone)/Title = " + string.Format(Text("dungeonfarm_waves"), 1), screen);
            Assert.Contains("  " + result + "/Container/ui_DungeonFarmItem(Clone)/TextExp = " + Row("dungeon", 10101)["team_exp"], screen);
            // A single sweep takes one of goods 2031, the stage's energy cost and one play count,
            // as a fought stage does.
            Assert.Equal(scrolls - 1, scroll.num);
            Assert.Equal(energy - (int)Row("dungeon", 10101)["power"], ps.player.energy);
            Assert.Equal(times + 1, ps.dungeons.First(d => d.dungeon_id == 10101).times);
            host.Run("click " + result + "/ButtonClose");
            host.Run("wait !" + result);
        });
    }

    [Fact]
    public void AnEliteStageOutOfAttemptsCantSweepAndBuysAttemptsForGold()
    {
        // VIP 2 (one reset a day), the elite stage 20101 played its three times
        InCityAs("pve-h2-reset", ps => { ps.player.vip = 2; ps.dungeons.First(d => d.dungeon_id == 20101).times = 3; }, (server, host, account) =>
        {
            var ps = server.World.Players[account];
            Thread.Sleep(1500);
            host.Run("click City/Buildings/Dungeons");
            host.Run("wait " + Dungeons + "/Container/2(Clone)/Map/Node1");
            // The map opens on chapter 2; the Elite tab then shows chapter 1's elite map.
            host.Run("click " + Dungeons + "/Tabs/Elite");
            host.Run("wait " + Dungeons + "/Container/1(Clone)/Map/Node1");
            host.Run("click " + Dungeons + "/Container/1(Clone)/Map/Node1");
            host.Run("wait " + Entry + "/TimesContainer/BuyTimes");
            Assert.Contains("  " + Entry + "/Text_Title = " + Row("dungeon", 20101)["name"], host.Run("screen"));
            // The entry sheet shows 0 of 3 attempts left.
            host.Run("wait " + string.Format(Text("dungeonentry_timesleft"), 0, 3));

            host.Run("click " + Entry + "/FarmContainer/ButtonTimes1");
            // A sweep with no attempts left is refused with the no-times text.
            host.Run("wait " + Text("dungeon_notimes"));

            int gold = ps.player.gold;
            host.Run("click " + Entry + "/TimesContainer/BuyTimes");
            // The reset prompt quotes a cost of 50 gold.
            host.Run("wait " + string.Format(Text("dungeon_times_reset_tint"), 50, 0));
            host.Run("click " + Box + "/ButtonOk");
            host.Run("wait " + string.Format(Text("dungeonentry_timesleft"), 3, 3));
            // The purchase takes 50 gold, counts one reset and restores the three attempts; the
            // buy button then goes away.
            Assert.Equal(gold - 50, ps.player.gold);
            Assert.Equal(1, ps.dungeons.First(d => d.dungeon_id == 20101).reset);
            host.Run("wait !" + Entry + "/TimesContainer/BuyTimes");
        });
    }

    [Fact]
    public void AChapterChestOpensOnceItsStarsAreReachedAndShowsItsAwardsOtherwise()
    {
        InCity("pve-h3", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenChapterOne(host);
            // chest 1 asks one star on each of chapter 1's stages (the seed has them): its glow plays, then it opens
            int coin = ps.player.coin;
            host.Run("click " + Dungeons + "/Container/1(Clone)/Map/Chest1");
            const string award = "GameUI2/UILayer_2/ui_AwardPanel(Clone)";
            host.Run("wait " + award + "/Button");
            var screen = host.Run("screen");
            Assert.Contains("  " + award + "/Title = " + Text("tower_award_title"), screen);
            // One award line ends in x2000, matching the 2000 coins the server adds.
            Assert.Contains(screen, l => l.StartsWith("  " + award + "/Awards/") && l.EndsWith("= x2000"));
            Assert.Equal(new[] { 1 }, ps.dungeon_chests);
            Assert.Equal(coin + 2000, ps.player.coin);
            host.Run("click " + award + "/Button");
            host.Run("wait !" + award);

            // the elite chest asks three stars on each elite stage of the chapter (the seed has one): a tap shows what it holds
            host.Run("click " + Dungeons + "/Tabs/Elite");
            host.Run("wait " + Dungeons + "/Container/1(Clone)/Map/Chest5");
            host.Run("click " + Dungeons + "/Container/1(Clone)/Map/Chest5");
            host.Run("wait " + Text("dungeon_chestlabel"));
            // The elite chest tap only shows its contents; the server's claimed chests still hold
            // only chest 1.
            Assert.Equal(new[] { 1 }, ps.dungeon_chests);
        });
    }

    [Fact]
    public void TodaysTrialDungeonOpensItsDifficultiesAndOneIsFought()
    {
        InCity("pve-h4", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            // trial chapter 1 (coin, first dungeon 30101) and 2 (exp, 30201) open on their open_week days
            int week = DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Today.DayOfWeek;
            bool Open(int first) => Row("dungeon", first)["open_week"].AsArray().Any(d => (int)d == week);
            // open is Coin when 30101 opens today, else Exp. closed is the other one, or null when
            // both open. Example: coin open and exp closed gives open Coin, closed Exp.
            string open = Open(30101) ? "Coin" : "Exp", closed = Open(30101) ? (Open(30201) ? null : "Exp") : "Coin";
            int first = open == "Coin" ? 30101 : 30201;
            const string hub = "GameUI2/UILayer_2/ui_MaterialDungeon(Clone)", difficulty = "GameUI2/UILayer_2/ui_DungeonDifficulty(Clone)";
            Thread.Sleep(1500);
            host.Run("click City/Buildings/Trial");
            host.Run("wait " + hub + "/Items/Exp");
            if (closed != null)
            {
                host.Run("click " + hub + "/Items/" + closed);
                // A closed trial opens no difficulty panel.
                Assert.DoesNotContain(host.Run("screen"), l => l.StartsWith("panel " + difficulty));
            }
            host.Run("click " + hub + "/Items/" + open);
            host.Run("wait " + difficulty + "/ButtonClose");
            var screen = host.Run("screen");
            // The difficulty panel shows 2 of 2 tries left for the day.
            Assert.Contains("  " + difficulty + "/Desc = " + string.Format(Text("dungeonentry_timesleft"), 2, 2), screen);
            Assert.Contains("  " + difficulty + "/Content/ui_DungeonDifficultyItem(Clone)#1/TextLevel = " + string.Format(Text("dungeon_difficulity_level"), 20), screen);

            // level 15 can't take the level-20 difficulty; the level-10 one goes to the line-up and the fight
            host.Run("click " + difficulty + "/Content/ui_DungeonDifficultyItem(Clone)#1");
            // The second difficulty, at level 20, is refused with the level-locked text.
            host.Run("wait " + string.Format(Text("dungeon_level_locked"), 20));
            host.Run("click " + difficulty + "/Content/ui_DungeonDifficultyItem(Clone)");
            host.Run("wait " + Embattle + "/StartButton");
            // Picks the first three heroes of the list, since the line-up is empty, then waits for
            // the third slot to fill.
            foreach (string item in new[] { "", "#1", "#2" }) host.Run("click " + Embattle + "/Content/ui_EmbattleHero(Clone)" + item);
            host.Run("wait " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)#2");
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + HeroList + "/gameObj/Auto");
            // The fight in progress is the first dungeon of the trial that opened.
            Assert.Equal(first, ps.pending_dungeon);
            host.Run("click " + HeroList + "/gameObj/Auto");
            host.Run("wait " + Succ + "/ButtonContinue 120");
            var state = ps.dungeons.First(d => d.dungeon_id == first);
            Assert.Equal(1, state.times);
            // The fight counts one play and stamps a finish time on the server.
            Assert.True(state.last_finish_time > 0);
            host.Run("click " + Succ + "/ButtonContinue");
            host.Run("wait " + difficulty + "/ButtonClose");
            // Back on the difficulty panel, one of the two tries is left.
            host.Run("wait " + string.Format(Text("dungeonentry_timesleft"), 1, 2));
        });
    }

    [Fact]
    public void AnEndlessStageIsFoughtFromItsEntryAndItsChestClaimed()
    {
        InCity("pve-h5", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            const string challenge = "GameUI2/UILayer_2/ui_EndlessChallenge(Clone)", entry = "GameUI2/UILayer_2/ui_Endless_Entry(Clone)";
            string stage = challenge + "/StageContainer/ui_EndlessChapter(Clone)/List/ui_EndlessStageItem(Clone)";
            Thread.Sleep(1500);
            host.Run("click City/Buildings/Endless");
            host.Run("wait " + stage);
            var screen = host.Run("screen");
            Assert.Contains("  " + challenge + "/ChapterTitle = " + string.Format(Text("endless_stage"), 1), screen);
            Assert.Contains("  " + stage + "/StageName = " + Row("dungeon", 40101)["name"], screen);
            // No stage done yet: the chapter progress reads 0/3.
            Assert.Contains("  " + challenge + "/ProgressText = 0/3", screen);

            host.Run("click " + stage);
            host.Run("wait " + entry + "/ButtonChallenge");
            // The entry's wave text is built with 3 waves.
            Assert.Contains("  " + entry + "/TextDescWaves = " + string.Format(Text("endlessentry_intro"), 3), host.Run("screen"));
            host.Run("click " + entry + "/ButtonChallenge");
            host.Run("wait " + Embattle + "/StartButton");
            // no endless line-up yet: Start asks for heroes
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + Text("embattle_select_tint"));
            foreach (string item in new[] { "", "#1", "#2" }) host.Run("click " + Embattle + "/Content/ui_EmbattleHero(Clone)" + item);
            host.Run("wait " + Embattle + "/HeroContainer/ui_EmbattleHero(Clone)#2");
            host.Run("click " + Embattle + "/StartButton");
            host.Run("wait " + HeroList + "/gameObj/Auto");
            Assert.Equal(40101, ps.pending_dungeon);
            host.Run("click " + HeroList + "/gameObj/Auto");
            host.Run("wait " + Succ + "/ButtonContinue 150");
            // Won at least one star, which is what makes the stage's chest claimable below.
            Assert.True(ps.dungeons.First(d => d.dungeon_id == 40101).star >= 1);

            // back on the entry sheet: the stage's chest is claimed once
            host.Run("click " + Succ + "/ButtonContinue");
            host.Run("wait " + entry + "/ButtonClaim");
            int coin = ps.player.coin;
            host.Run("click " + entry + "/ButtonClaim");
            const string award = "GameUI2/UILayer_3/ui_AwardPanel(Clone)";
            host.Run("wait " + award + "/Button");
            // The claim records chest 6 on the server and adds 3000 coins.
            Assert.Contains(6, ps.dungeon_chests);
            Assert.Equal(coin + 3000, ps.player.coin);
            host.Run("click " + award + "/Button");
            // The claim button is replaced by the claimed one, so the chest cannot be claimed
            // twice.
            host.Run("wait " + entry + "/ButtonClaimed");
        });
    }

    [Fact]
    public void ATowerFloorIsFoughtItsChestOpenedTheTowerResetAndItsExchangeShown()
    {
        InCity("pve-h6", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            const string tower = "GameUI2/UILayer_2/ui_Tower(Clone)", tip = tower + "/tip_TowerEnemy(Clone)";
            // The tower's line-up sits on layer 3, unlike the dungeons' Embattle path.
            const string lineUp = "GameUI2/UILayer_3/ui_Embattle(Clone)";
            Thread.Sleep(1500);
            host.Run("click City/Buildings/Tower");
            // The tower's tries-left text is built from the reset count the server holds.
            host.Run("wait " + string.Format(Text("tower_timesleft"), ps.tower_reset_times));

            // floor 2 is not reached: its enemies show without Fight; floor 1's with it
            host.Run("click " + tower + "/Content/Floor2");
            host.Run("wait " + tip + "/Text_Name");
            // The tip of an unreached floor has no Fight button.
            Assert.DoesNotContain("  button " + tip + "/ButtonFight", host.Run("screen"));
            host.Run("click " + tip + "/ButtonClose");
            host.Run("click " + tower + "/Content/Floor1");
            host.Run("wait " + tip + "/ButtonFight");
            var npc = server.World.Seed.npcs[1];
            // Floor 1's enemy is named after the seed's second npc.
            Assert.Contains("  " + tip + "/Text_Name = " + npc.nick, host.Run("screen"));
            host.Run("click " + tip + "/ButtonFight");
            host.Run("wait " + lineUp + "/StartButton");
            foreach (string item in new[] { "", "#1", "#2" }) host.Run("click " + lineUp + "/Content/ui_EmbattleHero(Clone)" + item);
            host.Run("wait " + lineUp + "/HeroContainer/ui_EmbattleHero(Clone)#2");
            host.Run("click " + lineUp + "/StartButton");
            host.Run("wait " + Succ + "/ButtonContinue 150");
            // The win moves the server's tower state to 2.
            Assert.Equal(2, ps.tower_state);

            // back at the tower the floor's chest bubble opens the chest: the next floor is the current one
            host.Run("click " + Succ + "/ButtonContinue");
            host.Run("wait " + tower + "/Content/Floor1/Bubble/UIItem");
            int coin = ps.player.coin;
            host.Run("click " + tower + "/Content/Floor1/Bubble/UIItem");
            const string award = "GameUI2/UILayer_2/ui_AwardPanel(Clone)";
            host.Run("wait " + award + "/Button");
            // Opening the chest moves the current floor to 2 and pays coin, checked only as a
            // rise.
            Assert.Equal(2, ps.tower_stage);
            Assert.True(ps.player.coin > coin);
            host.Run("click " + award + "/Button");
            host.Run("wait !" + award);

            // the reset (one left) takes the tower back to floor 1
            host.Run("click " + tower + "/ButtonReset");
            host.Run("wait " + Text("tower_reset_tint "));
            host.Run("click " + Box + "/ButtonOk");
            host.Run("wait " + string.Format(Text("tower_timesleft"), 0));
            // The reset returns the tower to floor 1 and uses up the one reset left.
            Assert.Equal(1, ps.tower_stage);
            Assert.Equal(0, ps.tower_reset_times);

            host.Run("click " + tower + "/ButtonRules");
            const string rules = "GameUI2/UILayer_2/ui_TowerIntro(Clone)";
            host.Run("wait " + rules + "/ButtonClose");
            // The rules panel shows the tower_intro text.
            Assert.Contains("  " + rules + "/Content = " + Text("tower_intro"), host.Run("screen"));
            host.Run("click " + rules + "/ButtonClose");
            host.Run("wait !" + rules);
            host.Run("click " + tower + "/ButtonExchange");
            // Exchange opens the tabbed shop on layer 3.
            host.Run("wait GameUI2/UILayer_3/ui_ShopTabbed(Clone)");
        });
    }

    [Fact]
    public void ANewAccountsIntroBattleIsGuidedByTheTutorialAndLostIntoTheCity()
    {
        // Sets up the server by hand instead of through InCity, because this account must not be
        // taken to the city first.
        var server = GameServer.Server.Start(0, 0, Root);
        string account = "pve-n9-" + Guid.NewGuid().ToString("N");
        try
        {
            var ps = server.World.Login(account);
            // Marks the account as new before the client logs in, so the login starts the intro
            // battle.
            ps.first = true;
            using (var host = new HostProcess(server.HttpPort, account))
            {
                host.Run("wait Login/Gateway/Selected/ButtonEnter");
                host.Run("click Login/Gateway/Selected/ButtonEnter");
                // is_first: scene 3, the first battle (its monsters on our side), paused by tutorial 1's bubble; a tap goes on
                host.Run("wait ui_Bubble(Clone)/Content");
                var screen = host.Run("screen");
                // The bubble line's text after "= ", with its escaped \n pairs removed, must equal
                // tutorial 1's bubble.
                Assert.Contains(screen, l => l.StartsWith("  ui_Bubble(Clone)/Content = ") && l.Substring(l.IndexOf('=') + 2).Replace("\\n", "") == (string)Row("tutorial_trigger", 1)["bubble"]);
                Assert.Contains("  BattleUI/Hud/Text_Stage = 1/" + Row("dungeon", 10101)["stages"].AsArray().Count, screen);
                // The server clears the new-account flag once that login has started the intro.
                Assert.False(ps.first);
                host.Run("tap");
                // One tap closes the bubble within 5 seconds and lets the battle go on.
                host.Run("wait !ui_Bubble(Clone)/Content 5");

                // the wave is won: the hand points at the next wave; a tap beside it doesn't do, the hand does
                host.Run("wait ui_Hand(Clone)/UIItem 90");
                host.Run("tap");
                Thread.Sleep(1000);
                screen = host.Run("screen");
                // A tap beside the hand leaves both the hand and the first wave in place.
                Assert.Contains("panel ui_Hand(Clone)", screen);
                Assert.Contains("  BattleUI/Hud/Text_Stage = 1/2", screen);
                host.Run("click ui_Hand(Clone)/UIItem");
                host.Run("wait 2/2 10");

                // the last wave is too strong: tutorial 3's bubble, a tap, and the city; the three steps are saved
                host.Run("wait " + ((string)Row("tutorial_trigger", 3)["bubble"]).Substring(0, 5) + " 60");
                host.Run("tap");
                host.Run("wait UIMain/Head 60");
                // The server must have saved tutorial steps 1, 2 and 3, in that order.
                Until(() => ps.client_values[(int)ClientValueType.Tutorial].SequenceEqual(new[] { 1, 2, 3 }));
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }

    [Fact]
    public void ACityTutorialIsSavedOnTheServerAndTheNextLoginGoesOnFromIt()
    {
        const string heroes = "GameUI2/UILayer_2/ui_Heroes(Clone)";
        // The lines of story talk 1, expected on screen one tap at a time.
        var talk = Row("story_talk", 1)["content"].AsArray();
        // a level for chapter 1's boss stage; the chest and task tutorials were done at an earlier login
        InCityAs("pve-n9", ps => { ps.player.level = 6; ps.client_values[(int)ClientValueType.Tutorial] = new System.Collections.Generic.List<int> { 104, 105 }; }, (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var done = ps.client_values[(int)ClientValueType.Tutorial];
            // a new piece of equipment: its page points at the piece, then at wearing it
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_heroes");
            host.Run("wait " + heroes + "/Details/Text_HeroName");
            host.Run("click " + heroes + "/Details/Equip11");
            host.Run("wait " + Row("tutorial_trigger", 105)["bubble"]);
            host.Run("click ui_Hand(Clone)/UIItem");
            host.Run("wait " + Row("tutorial_trigger", 106)["bubble"]);
            host.Run("click ui_Hand(Clone)/UIItem");
            // Waits until the server shows equipment 4011 worn by a hero and tutorial 103 saved.
            Until(() => ps.goods.First(g => g.goods_tid == 4011).hero_id != 0 && done.Contains(103));

            // the next login reads them back: none waits for its page, and the boss stage's story comes next
            using (var again = new HostProcess(server.HttpPort, account))
            {
                ToMainCity(again);
                // Chapter 1, stage 6: the boss stage with the story.
                ToStageLineUp(again, 1, 6);
                again.Run("click " + Embattle + "/StartButton");
                again.Run("wait " + HeroList + "/gameObj/Auto");
                again.Run("click " + HeroList + "/gameObj/Auto");
                // the third wave stops for the story: a tap a line
                again.Run("wait " + talk[0] + " 150", 160);
                again.Run("tap");
                again.Run("wait " + talk[1] + " 5");
                // The story stops the battle on its third of three waves.
                Assert.Contains("  BattleUI/Hud/Text_Stage = 3/3", again.Run("screen"));
                again.Run("tap");
                // Story step 4 is appended after the earlier saved steps, in order.
                Until(() => done.SequenceEqual(new[] { 104, 105, 103, 4 }));
                Assert.Empty(again.Exceptions);
            }
        });
    }
}
