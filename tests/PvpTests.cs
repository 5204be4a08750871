using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using static Shared;

// The arena (I1–I4) and robpit (I5, I6) jobs from the city, as a player runs them in a Host process.
public class PvpTests
{
    const string Arena = "GameUI2/UILayer_2/ui_Arena(Clone)";
    const string Robpit = "GameUI2/UILayer_2/ui_Robpit(Clone)";
    const string PitList = "GameUI2/UILayer_3/ui_RobpitList(Clone)";

    // Waits (up to 10 s) until the condition on the server's state holds.
    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++) Thread.Sleep(50);
        Assert.True(done());
    }

    // The screen once it shows what `done` looks for (up to 10 s).
    static List<string> ScreenWhen(HostProcess host, Func<List<string>, bool> done)
    {
        var screen = host.Run("screen");
        for (int i = 0; i < 100 && !done(screen); i++) { Thread.Sleep(100); screen = host.Run("screen"); }
        Assert.True(done(screen), string.Join("\n", screen));
        return screen;
    }

    static IEnumerable<string> Values(List<string> screen, string pathEnd) =>
        screen.Where(l => l.Contains(pathEnd + " = ")).Select(l => l.Substring(l.IndexOf(" = ") + 3));

    static bool ShowsRivals(List<string> screen, GameServer.PlayerState me) =>
        screen.Where(l => l.Contains("/ChallengeTargets/") && l.Contains("/TextName = ")).Select(l => l.Substring(l.IndexOf(" = ") + 3)).OrderBy(n => n)
            .SequenceEqual(me.arena.arena_targets.Select(t => t.nick).OrderBy(n => n));

    [Fact]
    public void ArenaShowsRankAttemptsAndRivalsFromTheServerAndRefreshesThem()
    {
        InCity("arena", (server, host, account) =>
        {
            var me = server.World.Players[account];
            host.Run("click City/Buildings/Arena");
            var screen = ScreenWhen(host, s => s.Any(l => l.Contains("/ChallengeTargets/")) && ShowsRivals(s, me));
            Assert.Contains("  " + Arena + "/TextRank = " + me.arena.rank, screen);
            Assert.Contains("  " + Arena + "/TimesLeft = 5/5", screen);

            // a rival's portrait shows the player's card
            var rival = Values(screen, "ui_ArenaTargetItem(Clone)#1/TextName").Single();
            host.Run("click " + Arena + "/ChallengeTargets/ui_ArenaTargetItem(Clone)#1/PortraitUIItem");
            Assert.Contains("  " + Arena + "/ui_ArenaPlayerTip(Clone)/TextName = " + rival, host.Run("screen"));

            // refresh: the server picks new rivals and the panel shows them
            me.arena.arena_targets.Clear();
            host.Run("click " + Arena + "/ChangeTargetsContainer/ButtonChangeTargets");
            Until(() => me.arena.arena_targets.Count == 3);
            ScreenWhen(host, s => ShowsRivals(s, me));

            host.Run("click " + Arena + "/ButtonRules");
            host.Run("wait GameUI2/UILayer_2/ui_ArenaIntro(Clone)/Content");
        });
    }

    [Fact]
    public void ArenaRecordsListTheBattlesOfTheServer()
    {
        InCity("records", (server, host, account) =>
        {
            var record = server.World.Players[account].arena_records[0];
            host.Run("click City/Buildings/Arena");
            host.Run("wait " + Arena + "/ButtonRecord");
            host.Run("click " + Arena + "/ButtonRecord");
            host.Run("wait " + record.attacker_nick);
            var screen = host.Run("screen");
            const string item = "GameUI2/UILayer_2/ui_ArenaRecord(Clone)/Content/ui_ArenaRecordItem(Clone)";
            Assert.Contains("  " + item + "/TextLevel = Lv." + record.attacker_level, screen);
            Assert.Contains("  " + item + "/TextRankChange = " + Math.Abs(record.new_rank - record.old_rank), screen);
        });
    }

    [Fact]
    public void ArenaRankingListsTheTopPlayersAndARowShowsThePlayer()
    {
        InCity("ranking", (server, host, account) =>
        {
            var top = server.World.People().OrderBy(p => p.rank).ToList();
            host.Run("click City/Buildings/Arena");
            host.Run("wait " + Arena + "/ButtonRank");
            host.Run("click " + Arena + "/ButtonRank");
            const string rank = "GameUI2/UILayer_2/ui_ArenaRank(Clone)";
            host.Run("wait " + top[0].nick);
            var screen = host.Run("screen");
            Assert.Contains("  " + rank + "/RankContainer/Rank1/TextName = " + top[0].nick, screen);
            Assert.Contains("  " + rank + "/RankContainer/Rank3/TextRank = " + top[2].rank, screen);
            Assert.Contains("  " + rank + "/RankContainer/Top10Ranks/ui_ArenaRankItem(Clone)/TextName = " + top[3].nick, screen);

            host.Run("click " + rank + "/RankContainer/Rank2/UIItem");
            host.Run("wait " + rank + "/ui_ArenaPlayerTip(Clone)/TextName");
            screen = host.Run("screen");
            Assert.Contains("  " + rank + "/ui_ArenaPlayerTip(Clone)/TextName = " + top[1].nick, screen);
            Assert.Contains("  " + rank + "/ui_ArenaPlayerTip(Clone)/TextSuccTimes = " + top[1].succ_times, screen);
        });
    }

    [Fact]
    public void RobpitFreePitIsOccupiedWithTheDefenceLineUp()
    {
        InCity("occupy", (server, host, account) =>
        {
            var me = server.World.Players[account];
            var other = server.World.Seed.pits.First(p => p.tree_id == 1);
            host.Run("click City/Buildings/Robpit");
            host.Run("wait " + Robpit + "/tree1");
            host.Run("click " + Robpit + "/tree1");
            host.Run("wait " + other.nick);
            host.Run("click " + PitList + "/Pit1/clickItem");
            Until(() => server.World.Seed.pits.Any(p => p.player_id == me.player.id));
            var mine = server.World.Seed.pits.Single(p => p.player_id == me.player.id);
            Assert.Equal(new[] { 1, 1 }, new[] { mine.tree_id, mine.pit_id });
            Assert.Equal(me.heroes.Select(h => h.id).OrderBy(i => i), mine.hero_list.Select(h => h.hero_id).OrderBy(i => i));
            ScreenWhen(host, s => s.Contains("  " + PitList + "/Pit1/nameText = " + me.player.nick));
        });
    }

    [Fact]
    public void MyPitIsGivenUpAndTheListShowsItFree()
    {
        InCity("giveup", (server, host, account) =>
        {
            var me = server.World.Players[account];
            host.Run("click City/Buildings/Robpit");
            host.Run("wait " + Robpit + "/tree1");
            host.Run("click " + Robpit + "/tree1");
            host.Run("wait " + server.World.Seed.pits.First(p => p.tree_id == 1).nick);
            host.Run("click " + PitList + "/Pit1/clickItem");
            ScreenWhen(host, s => s.Contains("  " + PitList + "/Pit1/nameText = " + me.player.nick));

            host.Run("click " + PitList + "/Pit1/clickItem");
            host.Run("wait " + PitList + "/info/giveupBtn");
            var screen = host.Run("screen");
            Assert.Contains("  " + PitList + "/info/pName = " + me.player.nick, screen);
            Assert.Contains("  " + PitList + "/info/levelText = Lv." + me.player.level, screen);
            host.Run("click " + PitList + "/info/giveupBtn");
            Until(() => !server.World.Seed.pits.Any(p => p.player_id == me.player.id));
            host.Run("wait !" + PitList + "/info");
            ScreenWhen(host, s => !s.Any(l => l.Contains(PitList + "/Pit1/nameText")));
        });
    }
}
