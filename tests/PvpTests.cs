using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using static Shared;

// The arena and robpit jobs from the city, as a player runs them in a Host process: the arena and its
// rivals, challenges (line-up, battle, result, back to the arena), cool-down and attempts, defence line-up, records,
// ranking; the robpit trees, occupying, plundering and giving up a pit, its defenders.
public class PvpTests
{
    const string Arena = "GameUI2/UILayer_2/ui_Arena(Clone)";
    const string Rank = "GameUI2/UILayer_2/ui_ArenaRank(Clone)";
    const string ArenaLineUp = "GameUI2/UILayer_3/ui_Embattle(Clone)";
    const string Robpit = "GameUI2/UILayer_2/ui_Robpit(Clone)";
    const string PitList = "GameUI2/UILayer_3/ui_RobpitList(Clone)";
    const string PitLineUp = "GameUI2/UILayer_4/ui_Embattle(Clone)";
    const string Box = "ui_Static(Clone)/MessageBox";

    /// <summary>
    /// The text after the first " = " of each line that contains `part` anywhere. Lines without " =
    /// " give nothing.
    /// </summary>
    static IEnumerable<string> Values(List<string> screen, string part) =>
        screen.Where(l => l.Contains(part) && l.Contains(" = ")).Select(l => l.Substring(l.IndexOf(" = ") + 3));

    /// <summary>
    /// Compared after sorting, so order doesn't matter but duplicates do. No rivals on screen and
    /// none on the server also holds.
    /// </summary>
    static bool ShowsRivals(List<string> screen, GameServer.PlayerState me) =>
        screen.Where(l => l.Contains("/ChallengeTargets/") && l.Contains("/TextName = ")).Select(l => l.Substring(l.IndexOf(" = ") + 3)).OrderBy(n => n)
            .SequenceEqual(me.arena.arena_targets.Select(t => t.nick).OrderBy(n => n));

    static void OpenArena(HostProcess host, GameServer.PlayerState me)
    {
        host.Run("click City/Buildings/Arena");
        // Waits for the server's rivals to be listed, not just for the panel, so later reads of
        // the rivals see the final list.
        ScreenWhen(host, s => ShowsRivals(s, me));
    }

    // The fight after Start: the won or lost panel, Continue, back in the city (the panels left open are there again).
    static void FightAndContinue(HostProcess host)
    {
        var done = ScreenWhen(host, s => s.Any(l => l.EndsWith("/ButtonContinue")), 180);
        // The listed line starts with "  button "; cutting that prefix off leaves the path that
        // click takes.
        host.Run("click " + done.First(l => l.EndsWith("/ButtonContinue")).Substring("  button ".Length));
        // The battle can take up to 180 s, and the way back to the city up to 60 s more.
        host.Run("wait City/Buildings/Arena 60");
    }

    // The robpit's first tree as a player opens it from the city: the trees (a moment, while my pit's state comes), then
    // the tree's pits once the list has come.
    static void OpenTreeOne(GameServer.Server server, HostProcess host)
    {
        host.Run("click City/Buildings/Robpit");
        host.Run("wait " + Robpit + "/tree1");
        Thread.Sleep(1000);
        host.Run("click " + Robpit + "/tree1");
        // The list has come once the first tree-1 pit's holder shows. First throws if the seed has
        // no pit on tree 1.
        host.Run("wait " + server.World.Seed.pits.First(p => p.tree_id == 1).nick);
    }

    [Fact]
    public void ArenaRivalIsChallengedAndTheCoolDownAndAttemptsAreBoughtBack()
    {
        InCity("arena", (server, host, account) =>
        {
            var me = server.World.Players[account];
            OpenArena(host, me);
            var screen = host.Run("screen");
            Assert.Contains("  " + Arena + "/TextRank = " + me.arena.rank, screen);
            Assert.Contains("  " + Arena + "/TimesLeft = 5/5", screen);
            host.Run("click " + Arena + "/ButtonRules");
            // Only the intro's first six characters are waited for, so the text must have at least
            // six or Substring throws.
            host.Run("wait " + Text("arena_intro").Substring(0, 6));
            host.Run("click GameUI2/UILayer_2/ui_ArenaIntro(Clone)/ButtonClose");
            host.Run("wait !GameUI2/UILayer_2/ui_ArenaIntro(Clone)");

            // a rival's portrait shows the player's card; refresh: the server picks rivals and the panel shows them
            const string rival = Arena + "/ChallengeTargets/ui_ArenaTargetItem(Clone)";
            // Later rivals carry "#1", "#2" after "(Clone)", so this path matches only the first.
            // Single fails on none or on more.
            var name = Values(host.Run("screen"), rival + "/TextName").Single();
            host.Run("click " + rival + "/PortraitUIItem");
            Assert.Contains("  " + Arena + "/ui_ArenaPlayerTip(Clone)/TextName = " + name, host.Run("screen"));
            // Cleared on the server so the wait below sees the refresh's picks rather than the
            // three already there.
            me.arena.arena_targets.Clear();
            host.Run("click " + Arena + "/ChangeTargetsContainer/ButtonChangeTargets");
            Until(() => me.arena.arena_targets.Count == 3);
            screen = ScreenWhen(host, s => ShowsRivals(s, me));

            // challenge the first rival with the three heroes: the server keeps the record, the rank and the attempt
            // (which rival is first may change while the list is laid out again: the record names the one challenged)
            var rivals = screen.Where(l => l.Contains(Arena + "/ChallengeTargets/") && l.Contains("/TextName = ")).Select(l => l.Substring(l.IndexOf(" = ") + 3)).ToList();
            int rank = me.arena.rank;
            // Every rank before the fight, so the defender's old rank can be looked up afterwards.
            var ranks = server.World.People().ToDictionary(p => p.nick, p => p.rank);
            host.Run("click " + rival + "/ButtonChallenge");
            host.Run("wait " + ArenaLineUp + "/StartButton");
            // The first hero's path has no suffix, the next two end in "#1" and "#2".
            for (int i = 0; i < 3; i++) host.Run("click " + ArenaLineUp + "/Content/ui_EmbattleHero(Clone)" + (i > 0 ? "#" + i : ""));
            host.Run("click " + ArenaLineUp + "/StartButton");
            FightAndContinue(host);
            var record = me.arena_records[0];
            Assert.Contains(record.defender_nick, rivals);
            int theirs = ranks[record.defender_nick];
            Assert.Equal(1, me.arena.times);
            // Only a win over a better (lower) rank takes that rank. Mine 120, theirs 80, won: 80.
            // Theirs 150, or a loss: still 120.
            Assert.Equal(record.battle_result == 1 && theirs < rank ? theirs : rank, me.arena.rank);
            screen = ScreenWhen(host, s => s.Contains("  " + Arena + "/TimesLeft = 4/5"));
            Assert.Contains("  " + Arena + "/TextRank = " + me.arena.rank, screen);
            // Resetting the cool-down costs 10 gold, the amount taken below.
            Assert.Contains("  " + Arena + "/TimeLeft/Cost = 10", screen);

            // cooling down: a challenge is refused with the arena's message; the cool-down is reset for its gold
            ScreenWhen(host, s => s.Any(l => l.EndsWith(rival + "/ButtonChallenge")));
            host.Run("click " + rival + "/ButtonChallenge");
            host.Run("wait " + Text("arena_tint_time"));
            int gold = me.player.gold;
            me.arena.times = 5; // the day's other attempts used
            host.Run("click " + Arena + "/TimeLeft/ButtonTimeReset");
            host.Run("wait " + string.Format(Text("arena_resettime"), 10));
            host.Run("click " + Box + "/ButtonOk");
            // Exactly the 10 gold shown, and the cool-down cleared to 0.
            Until(() => me.player.gold == gold - 10 && me.arena.last_challenge_time == 0);

            // no attempts left: they are bought back for gold at a VIP level that may buy them
            screen = ScreenWhen(host, s => s.Contains("  " + Arena + "/TimesLeft = 0/5"));
            Assert.Contains("  " + Arena + "/TimeLeft_Notimes/Cost_Notimes = 50", screen);
            me.player.vip = 2;
            host.Run("click " + Arena + "/TimeLeft_Notimes/ButtonTimesReset");
            host.Run("wait " + string.Format(Text("arena_resettimes"), 50));
            host.Run("click " + Box + "/ButtonOk");
            // 60 is the cool-down's 10 plus the attempts' 50. times back at 0 is shown as 5/5.
            Until(() => me.player.gold == gold - 60 && me.arena.times == 0);
            ScreenWhen(host, s => s.Contains("  " + Arena + "/TimesLeft = 5/5") && s.Any(l => l.EndsWith("/ChangeTargetsContainer/ButtonChangeTargets")));
        });
    }

    [Fact]
    public void ArenaSetsItsDefendersAndTheLineUpChangesThem()
    {
        InCity("defend", (server, host, account) =>
        {
            var me = server.World.Players[account];
            // none set yet: the arena sets the strongest heroes
            OpenArena(host, me);
            // Ties keep the heroes' own order. All heroes are compared, so this holds only while
            // the account has no more heroes than the arena sets.
            var strongest = me.heroes.OrderByDescending(h => h.battle_force).Select(h => h.id);
            Until(() => me.arena.defend_hero_ids.SequenceEqual(strongest));
            // The score is the sum over every hero, which rests on the same count as the line
            // above.
            ScreenWhen(host, s => s.Contains("  " + Arena + "/TextScore = " + string.Format(Text("arena_defender_score"), me.heroes.Sum(h => h.battle_force))));

            host.Run("click " + Arena + "/ButtonChangeDefender");
            host.Run("wait " + ArenaLineUp + "/OKButton");
            // The unsuffixed path is the first set hero each time, so three clicks take all three
            // out.
            for (int i = 0; i < 3; i++) host.Run("click " + ArenaLineUp + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("click " + ArenaLineUp + "/OKButton");
            // An empty defence is refused with this message.
            host.Run("wait " + Text("embattle_select_tint"));

            var weakest = me.heroes.OrderBy(h => h.battle_force).First();
            var screen = host.Run("screen");
            // The weakest is found by its level, so no other hero in the line-up may share that
            // level.
            var item = screen.First(l => l.StartsWith("  " + ArenaLineUp + "/Content/") && l.EndsWith("/Level = " + weakest.level));
            // Drops the two leading spaces and the "/Level = n" tail, leaving the item's path.
            host.Run("click " + item.Substring(2, item.IndexOf("/Level = ") - 2));
            host.Run("click " + ArenaLineUp + "/OKButton");
            // Empty slots are 0, so only set ids are compared.
            Until(() => me.arena.defend_hero_ids.Where(id => id > 0).SequenceEqual(new[] { weakest.id }));
            host.Run("wait !" + ArenaLineUp);
            ScreenWhen(host, s => s.Contains("  " + Arena + "/TextScore = " + string.Format(Text("arena_defender_score"), weakest.battle_force)));
        });
    }

    [Fact]
    public void ArenaRecordsListTheBattlesOfTheServer()
    {
        InCity("records", (server, host, account) =>
        {
            // The new account must already have a record on the server.
            var record = server.World.Players[account].arena_records[0];
            host.Run("click City/Buildings/Arena");
            host.Run("wait " + Arena + "/ButtonRecord");
            host.Run("click " + Arena + "/ButtonRecord");
            host.Run("wait " + record.attacker_nick);
            var screen = host.Run("screen");
            const string item = "GameUI2/UILayer_2/ui_ArenaRecord(Clone)/Content/ui_ArenaRecordItem(Clone)";
            Assert.Contains("  " + item + "/TextLevel = Lv." + record.attacker_level, screen);
            // The change is shown without sign: old 50, new 42 gives 8.
            Assert.Contains("  " + item + "/TextRankChange = " + Math.Abs(record.new_rank - record.old_rank), screen);
        });
    }

    [Fact]
    public void ArenaRankingShowsTheTopPlayersAndChallengesFromARow()
    {
        InCity("ranking", (server, host, account) =>
        {
            var me = server.World.Players[account];
            // Lowest rank first. Needs at least four people for the rows below.
            var top = server.World.People().OrderBy(p => p.rank).ToList();
            OpenArena(host, me);
            host.Run("click " + Arena + "/ButtonRank");
            host.Run("wait " + top[0].nick);
            var screen = host.Run("screen");
            Assert.Contains("  " + Rank + "/RankContainer/Rank1/TextName = " + top[0].nick, screen);
            Assert.Contains("  " + Rank + "/RankContainer/Rank3/TextRank = " + top[2].rank, screen);
            // Rows 1–3 have their own places, so the first Top10Ranks item is the fourth.
            Assert.Contains("  " + Rank + "/RankContainer/Top10Ranks/ui_ArenaRankItem(Clone)/TextName = " + top[3].nick, screen);

            host.Run("click " + Rank + "/RankContainer/Rank2/UIItem");
            host.Run("wait " + Rank + "/ui_ArenaPlayerTip(Clone)/TextName");
            screen = host.Run("screen");
            Assert.Contains("  " + Rank + "/ui_ArenaPlayerTip(Clone)/TextName = " + top[1].nick, screen);
            Assert.Contains("  " + Rank + "/ui_ArenaPlayerTip(Clone)/TextSuccTimes = " + top[1].succ_times, screen);

            // the first row's challenge: the line-up, then the server sets up the fight and the battle starts
            host.Run("click " + Rank + "/RankContainer/Rank1/ChallengeUIItem");
            host.Run("wait " + ArenaLineUp + "/StartButton");
            host.Run("click " + ArenaLineUp + "/Content/ui_EmbattleHero(Clone)");
            host.Run("click " + ArenaLineUp + "/StartButton");
            // The server records the row's player as the target before the battle starts.
            Until(() => me.pending_target == top[0].player_id);
            host.Run("wait BattleUI/Hud 60");
        });
    }

    [Fact]
    public void RobpitFreePitIsOccupiedAndAnothersIsPlundered()
    {
        InCity("robpit", (server, host, account) =>
        {
            var me = server.World.Players[account];
            var pits = server.World.Seed.pits;
            // Must not be pit 1, which this test occupies first.
            var other = pits.First(p => p.tree_id == 1);
            OpenTreeOne(server, host);

            // a free pit: occupied with the defence line-up (the strongest heroes, none being set)
            host.Run("click " + PitList + "/Pit1/clickItem");
            Until(() => pits.Any(p => p.player_id == me.player.id));
            // Single: the player holds exactly one pit.
            var mine = pits.Single(p => p.player_id == me.player.id);
            Assert.Equal(new[] { 1, 1 }, new[] { mine.tree_id, mine.pit_id });
            // Every hero defends the pit; order is ignored.
            Assert.Equal(me.heroes.Select(h => h.id).OrderBy(i => i), mine.hero_list.Select(h => h.hero_id).OrderBy(i => i));
            ScreenWhen(host, s => s.Contains("  " + PitList + "/Pit1/nameText = " + me.player.nick));

            // back at the trees (a moment later): the first shows my pit and what it has yielded; then its pits again
            Thread.Sleep(1000);
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + PitList);
            // Just occupied, so it has yielded 0.
            ScreenWhen(host, s => s.Contains("  " + Robpit + "/tree1/Mine/Gold = " + string.Format(Text("robpit_tree_get"), 0, Text("robpit_exp"))));
            host.Run("click " + Robpit + "/tree1");
            host.Run("wait " + other.nick);

            // another's pit: its holder, the fight with the strongest heroes, the result on the server, back to the list
            host.Run("click " + PitList + "/Pit" + other.pit_id + "/clickItem");
            host.Run("wait " + PitList + "/challengeInfo/FigthBtn");
            var screen = host.Run("screen");
            Assert.Contains("  " + PitList + "/challengeInfo/pName = " + other.nick, screen);
            Assert.Contains("  " + PitList + "/challengeInfo/levelText = Lv." + other.level, screen);
            host.Run("click " + PitList + "/challengeInfo/FigthBtn");
            host.Run("wait " + PitLineUp + "/StartButton");
            host.Run("click " + PitLineUp + "/StartButton");
            host.Run("wait BattleUI/Hud 60");
            host.Run("wait City/Buildings/Robpit 180");
            var fought = pits.Single(p => p.tree_id == 1 && p.pit_id == other.pit_id);
            // A win leaves the pit mine. Otherwise its one fight is counted.
            Assert.True(fought.player_id == me.player.id || fought.fight_times == 1);
            // Shows whoever holds the pit now.
            ScreenWhen(host, s => s.Contains("  " + PitList + "/Pit" + other.pit_id + "/nameText = " + fought.nick));

            // right after a fight the next one waits for the cool-down
            var next = pits.First(p => p.player_id != me.player.id && p.tree_id == 1 && p.pit_id != other.pit_id);
            host.Run("click " + PitList + "/Pit" + next.pit_id + "/clickItem");
            host.Run("wait " + PitList + "/challengeInfo/FigthBtn");
            host.Run("click " + PitList + "/challengeInfo/FigthBtn");
            host.Run("wait " + Text("robpit_cd"));
        });
    }

    [Fact]
    public void MyPitsDefendersAreChangedAndItIsGivenUp()
    {
        InCity("mypit", (server, host, account) =>
        {
            var me = server.World.Players[account];
            var pits = server.World.Seed.pits;
            OpenTreeOne(server, host);
            // Pit 1 is free at first, so this click occupies it.
            host.Run("click " + PitList + "/Pit1/clickItem");
            ScreenWhen(host, s => s.Contains("  " + PitList + "/Pit1/nameText = " + me.player.nick));

            // Clicking my own pit opens its info rather than a challenge.
            host.Run("click " + PitList + "/Pit1/clickItem");
            host.Run("wait " + PitList + "/info/ChangeBtn");
            var screen = host.Run("screen");
            Assert.Contains("  " + PitList + "/info/pName = " + me.player.nick, screen);
            Assert.Contains("  " + PitList + "/info/levelText = Lv." + me.player.level, screen);

            // the defenders: all put back is refused with the line-up's message; two picked, the server keeps them, the
            // info shows them
            host.Run("click " + PitList + "/info/ChangeBtn");
            host.Run("wait " + PitLineUp + "/OKButton");
            // Three clicks on the unsuffixed path put all defenders back.
            for (int i = 0; i < 3; i++) host.Run("click " + PitLineUp + "/HeroContainer/ui_EmbattleHero(Clone)");
            host.Run("click " + PitLineUp + "/OKButton");
            host.Run("wait " + Text("embattle_select_tint"));
            // The first two heroes (no suffix, then "#1") are picked.
            host.Run("click " + PitLineUp + "/Content/ui_EmbattleHero(Clone)");
            host.Run("click " + PitLineUp + "/Content/ui_EmbattleHero(Clone)#1");
            host.Run("click " + PitLineUp + "/OKButton");
            Until(() => pits.Single(p => p.player_id == me.player.id).hero_list.Count == 2);
            host.Run("wait !" + PitLineUp);
            // Levels as text, matched against every value under the info grid, order ignored.
            var kept = pits.Single(p => p.player_id == me.player.id).hero_list.Select(h => h.level.ToString()).OrderBy(l => l);
            Assert.Equal(kept, Values(host.Run("screen"), PitList + "/info/grid/").OrderBy(l => l));

            // give up: the server frees the pit and the list shows it free
            host.Run("click " + PitList + "/info/giveupBtn");
            Until(() => !pits.Any(p => p.player_id == me.player.id));
            host.Run("wait !" + PitList + "/info");
            // A free pit shows no holder name.
            ScreenWhen(host, s => !s.Any(l => l.Contains(PitList + "/Pit1/nameText")));
        });
    }
}
