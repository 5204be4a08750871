using System.Linq;
using Xunit;
using static Shared;

// The guild-war jobs, each from the city as a player runs them in a Host: the player founds a guild (as CreatingAGuildSpendsGoldAndOpensIt does),
// the test sets the server's war stage, and ui_GuildMine's war button opens the stage's panel.
public class GuildWarTests
{
    // My guild stays under the war's panels (Irreplaceable): they, their pop-ups and the text pop-up over them are one layer up.
    const string Layer = "GameUI2/UILayer_2/", Mine = Layer + "ui_GuildMine(Clone)/",
        War = "GameUI2/UILayer_3/", WarInput = War + "ui_ChangeGuildText(Clone)/",
        Box = "ui_Static(Clone)/MessageBox/", HeroList = "GameUI3/UILayer_2/ui_BattleHeroList(Clone)/gameObj/";

    // The Guild building, Create, a name and notice, confirmed: the player is the master of a new guild.
    static void FoundGuild(HostProcess host)
    {
        const string create = Layer + "ui_GuildCreate(Clone)/";
        // Settle first so the city's buildings take clicks before the Guild building is tapped.
        GuildTests.Settle(host);
        host.Run("click City/Buildings/Guild");
        // The guild list has loaded once an existing guild's name shows, so Create opens on a
        // filled panel.
        host.Run("wait Iron Wolves");
        host.Run("click " + Layer + "ui_Guild(Clone)/CreateBtn");
        host.Run("wait " + create + "Create_Btn");
        GuildTests.Enter(host, create + "NameInput", "War Bands");
        GuildTests.Enter(host, create + "NoticeInput", "To war!");
        host.Run("click " + create + "Create_Btn");
        host.Run("wait " + Box + "ButtonOk");
        host.Run("click " + Box + "ButtonOk");
        // The activity button belongs to my guild's panel, so seeing it means the new guild exists
        // and the player is its master.
        host.Run("wait " + Mine + "ActivityBtn");
    }

    // The server's war stage set, then my guild's activities and the war button.
    static void ToWar(GameServer.Server server, HostProcess host, int stage, int inWar)
    {
        // The stage and in_war are written before the war button is clicked, because the panel
        // that opens is picked from the server's stage at that moment.
        server.World.Seed.guild_war.stage_id_list = new System.Collections.Generic.List<int> { stage };
        server.World.Seed.guild_war.in_war = inWar;
        host.Run("click " + Mine + "ActivityBtn");
        host.Run("click " + Mine + "ActivityObj/WarBtn");
    }

    // One hero picked in the open line-up (on the layer it opened in), then Start (a fight) or OK (a defence line-up).
    static void LineUp(HostProcess host, string layer, string button)
    {
        string Embattle = "GameUI2/" + layer + "/ui_Embattle(Clone)/";
        host.Run("wait " + Embattle + button);
        host.Run("click " + Embattle + "Content/ui_EmbattleHero(Clone)");
        // Waiting for the hero to land in the container makes sure the pick is registered before
        // the confirm button sends the line-up.
        host.Run("wait " + Embattle + "HeroContainer/ui_EmbattleHero(Clone)");
        host.Run("click " + Embattle + button);
    }

    [Fact]
    public void TheBettingStageShowsThePairsAndABetCostsCoinsOnce()
    {
        InCity("bet", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            const string bingo = Layer + "ui_GuildWarBingo(Clone)/step1/";
            FoundGuild(host);
            ToWar(server, host, 3, 0);
            host.Run("wait Ash Crows");
            var screen = host.Run("screen");
            // Each listed pair's slot is found from pos: pos 1 gives group1[0], pos 2 gives
            // group1[1], pos 3 gives group2[0].
            foreach (var a in server.World.Seed.guild_war.agenda.Where(a => a.step == 8))
                Assert.Contains("  " + bingo + "group" + (a.pos + 1) / 2 + "[" + (a.pos + 1) % 2 + "]/Name = " + a.guild_name, screen);

            // a guild picked into its pair's slot; without the coins the server refuses the bet
            host.Run("click " + bingo + "group1[0]/clickItem");
            host.Run("wait " + bingo + "seclect1/GoldBtn");
            // The real coins are kept so they can be given back for the bet that should succeed.
            int coin = ps.player.coin;
            // Ten coins is below the bet's price (10000, checked below), so the server must
            // refuse.
            ps.player.coin = 10;
            host.Run("click " + bingo + "seclect1/GoldBtn");
            host.Run("wait " + ServerError(3));
            // A refused bet leaves no guess on the server.
            Assert.Empty(ps.guesses);

            // with them, the bet is taken once and paid in coins
            ps.player.coin = coin;
            host.Run("click " + bingo + "group2[1]/clickItem");
            host.Run("wait " + bingo + "seclect2/GoldBtn");
            host.Run("click " + bingo + "seclect2/GoldBtn");
            // The bet button vanishes once the bet is taken; a second bet on the same pair can't
            // be placed from it.
            host.Run("wait !" + bingo + "seclect2/GoldBtn");
            var guess = Assert.Single(ps.guesses);
            Assert.Equal((30004, 1), (guess.guild_id, guess.type));
            Assert.Equal(coin - 10000, ps.player.coin);
            host.Run("wait UIMain/Infos/Coin/Text");
            // The coin counter on the main bar must show the balance after the charge.
            host.Run("wait " + ps.player.coin);

            // the bracket
            host.Run("click " + Layer + "ui_GuildWarBingo(Clone)/RaceBtn");
            host.Run("wait " + Layer + "ui_GuildSchedule(Clone)/Step1s[7]/Name");
            screen = host.Run("screen");
            Assert.Contains("  " + Layer + "ui_GuildSchedule(Clone)/Step1s[7]/Name = Ash Crows", screen);
            // The bracket only shows the draw; it offers no betting buttons of its own.
            Assert.DoesNotContain(screen, l => l.Contains("ui_GuildSchedule(Clone)/") && (l.EndsWith("/GemBtn") || l.EndsWith("/GoldBtn")));
        });
    }

    [Fact]
    public void AQualificationChallengeSendsTheDamageTheFightReached()
    {
        InCity("qual", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            const string qual = War + "ui_GuildWarQualification(Clone)/";
            FoundGuild(host);
            // No challenges left and one just used, so the panel shows 0 and refuses.
            ps.war1.rest_times = 0;
            ps.war1.last_challenge_time = GameServer.World.Now;
            ToWar(server, host, 2, 0);
            host.Run("wait " + string.Format(Text("guild_war_qual_rest_time"), 0));
            host.Run("wait " + string.Format(Text("guild_war_total_hurt"), 9000));
            var screen = host.Run("screen");
            Assert.Contains("  " + qual + "GuildList/ui_GuildWarItem(Clone)/GuildName = Iron Wolves", screen);
            Assert.Contains("  " + qual + "GuildList/ui_GuildWarItem(Clone)/DPS = " + string.Format(Text("guild_war_total_hurt"), 12000), screen);
            host.Run("click " + qual + "ChallengeBtn");
            host.Run("wait " + Text("guild_war_qual_no_time"));

            // with challenges left: the line-up, the fight, the damage it reached on the server and on screen
            ps.war1.rest_times = 3;
            ps.war1.last_challenge_time = GameServer.World.Now - 11;
            // The panel is closed and opened again so it asks the server for the reset counts.
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + qual.TrimEnd('/'));
            ToWar(server, host, 2, 0);
            host.Run("wait " + string.Format(Text("guild_war_qual_rest_time"), 3));
            int coin = ps.player.coin;
            host.Run("click " + qual + "ChallengeBtn");
            LineUp(host, "UILayer_3", "StartButton");
            host.Run("wait " + HeroList + "Auto");
            host.Run("click " + HeroList + "Auto");
            const string result = "GameUI3/UILayer_2/ui_GuildWarBattleQual(Clone)/";
            // The auto fight takes a while, so the wait for its result is longer than the default.
            host.Run("wait " + result + "ButtonContinue 150");
            // One challenge is spent: 3 left before, 2 after.
            Assert.Equal(2, ps.war1.rest_times);
            Assert.True(ps.war1.hurt > 0);
            Assert.Equal(coin + 100, ps.player.coin);
            screen = host.Run("screen");
            Assert.Contains("  " + result + "DPS = " + string.Format(Text("guild_war_battle_dps"), ps.war1.hurt), screen);
            host.Run("click " + result + "ButtonContinue");
            host.Run("wait City/Buildings/Guild");
        });
    }

    [Fact]
    public void TheMasterPostsDefendersWithTheirLineUpsLimitsAndBuffsTheHouses()
    {
        InCity("defend", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var war = server.World.Seed.guild_war;
            const string defend = War + "ui_GuildWarDefend(Clone)/", info = War + "ui_GuildWarDefendInfo(Clone)/";
            FoundGuild(host);
            ToWar(server, host, 4, 1);
            host.Run("wait " + defend + "HouseBtn[0]");
            host.Run("click " + defend + "HouseBtn[0]");
            host.Run("wait " + info + "grid/ui_GuildWarDefendInfoItem(Clone)/Name");
            var screen = host.Run("screen");
            Assert.Contains("  " + info + "grid/ui_GuildWarDefendInfoItem(Clone)/Name = Wolf", screen);
            // One defender (Wolf) out of a limit of 3.
            Assert.Contains("  " + info + "InputText = 1/3", screen);

            // I post myself with a line-up of one hero
            host.Run("click " + info + "ChangeBtn");
            LineUp(host, "UILayer_4", "OKButton");
            // My row is the second item (#1), after Wolf's.
            host.Run("wait " + info + "grid/ui_GuildWarDefendInfoItem(Clone)#1/Name");
            var mine = war.defends[0].defender_list.Single(d => d.player_id == ps.player.id);
            Assert.Single(mine.hero_list1);
            Assert.Contains("  " + info + "grid/ui_GuildWarDefendInfoItem(Clone)#1/Name = " + ps.player.nick, host.Run("screen"));

            // the master kicks Wolf and lowers the house's limit
            host.Run("click " + info + "grid/ui_GuildWarDefendInfoItem(Clone)/KickBtn");
            host.Run("wait !Wolf");
            Assert.DoesNotContain(war.defends[0].defender_list, d => d.nick == "Wolf");
            // The number is typed in the text pop-up, which opens on the war layer over the panel.
            GuildTests.Enter(host, info + "InputBtn", "2", WarInput);
            host.Run("wait " + info + "InputText");
            Assert.Equal(2, war.defends[0].max_player);
            host.Run("click " + info + "CloseBtn");
            host.Run("wait !" + info.TrimEnd('/'));
            // houses 4-7 open with their server data too
            foreach (var i in new[] { 3, 4, 5, 6 })
            {
                host.Run("click " + defend + "HouseBtn[" + i + "]");
                // These houses have no defenders yet, so each shows 0 of 3.
                ScreenWhen(host, l => l.Contains("  " + info + "InputText = 0/3"));
                host.Run("click " + info + "CloseBtn");
                host.Run("wait !" + info.TrimEnd('/'));
            }

            // a free buff on house 2's flag, then the houses' level limit
            host.Run("click " + defend + "FlagBtn[0]");
            const string buff = War + "ui_GuildWarDefendBuff(Clone)/GridList/";
            host.Run("wait " + buff + "ui_GuildWarBuffItem(Clone)#1/OK_Btn");
            host.Run("click " + buff + "ui_GuildWarBuffItem(Clone)#1/OK_Btn");
            // FlagBtn[0] is house 2's flag, which is defends[1]; the second buff in the list is
            // the one expected here.
            Until(() => war.defends[1].buff_id == 6);
            // the list shows it set: its row has no button any more
            Until(() => host.Run("screen").Count(l => l.StartsWith("  button " + buff) && l.EndsWith("/OK_Btn")) == 1);
            host.Run("click " + War + "ui_GuildWarDefendBuff(Clone)/CloseBtn");
            host.Run("click " + defend + "Setting");
            const string setting = War + "ui_GuildWarDefendSetting(Clone)/";
            host.Run("wait " + setting + "CellaText");
            GuildTests.Enter(host, setting + "CellaBtn", "20", WarInput);
            Until(() => host.Run("screen").Contains("  " + setting + "CellaText = 20"));
            // The level typed in the setting is stored on the limit with defend_type 1.
            Assert.Equal(20, war.level_limits.First(l => l.defend_type == 1).level);
        });
    }

    // A plain member sees the houses but neither the settings nor the flags' buffs, and can't post others.
    [Fact]
    public void AMemberHasNoMastersButtons()
    {
        InCity("member", (server, host, account) =>
        {
            const string defend = War + "ui_GuildWarDefend(Clone)/", info = War + "ui_GuildWarDefendInfo(Clone)/";
            GuildTests.JoinIronWolves(host);
            ToWar(server, host, 4, 1);
            host.Run("wait " + defend + "HouseBtn[0]");
            // A member's tap on the flag must open no buff list, as checked below.
            host.Run("click " + defend + "FlagBtn[0]");
            host.Run("click " + defend + "HouseBtn[0]");
            host.Run("wait " + info + "grid/ui_GuildWarDefendInfoItem(Clone)/Name");
            var screen = host.Run("screen");
            Assert.DoesNotContain("  button " + defend + "Setting", screen);
            Assert.DoesNotContain(screen, l => l.Contains("ui_GuildWarDefendBuff"));
            Assert.DoesNotContain("  button " + info + "PosBtn", screen);
            Assert.DoesNotContain("  button " + info + "grid/ui_GuildWarDefendInfoItem(Clone)/KickBtn", screen);
            // A member can still post himself.
            Assert.Contains("  button " + info + "ChangeBtn", screen);
        });
    }

    [Fact]
    public void TheAttackRoundBreaksAnEmptyHouseBuysABuffForbidsAndChallengesAPost()
    {
        InCity("attack", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var war = server.World.Seed.guild_war;
            const string attack = War + "ui_GuildWarAttack(Clone)/", info = War + "ui_GuildWarAttackInfo(Clone)/";
            FoundGuild(host);
            ToWar(server, host, 6, 1);
            // The target score shows once the attack panel has its server data, so the houses can
            // be tapped.
            Until(() => host.Run("screen").Contains("  " + attack + "TargetScore = 20"));

            // house 3 has no defender left: a tap breaks it; a second tap is refused
            host.Run("click " + attack + "Houses/House3");
            host.Run("wait " + Text("guild_war_attack_break_model"));
            Assert.Equal(1, war.round2.Single(d => d.defend_id == 3).@break);
            // The break notice closes before the second tap, so the refusal text below comes from
            // that tap and not from the first.
            host.Run("wait !" + Text("guild_war_attack_break_model"));
            host.Run("click " + attack + "Houses/House3");
            host.Run("wait " + Text("guild_war_attack_break"));

            // an attack buff bought for gold
            int gold = ps.player.gold;
            host.Run("click " + attack + "Setting");
            const string buff = War + "ui_GuildWarDefendBuff(Clone)/GridList/ui_GuildWarBuffItem(Clone)/";
            host.Run("wait " + buff + "OK_Btn");
            host.Run("click " + buff + "OK_Btn");
            host.Run("wait " + Box + "ButtonOk");
            host.Run("click " + Box + "ButtonOk");
            host.Run("wait " + Text("guild_war_attack_buff_txt"));
            Assert.Equal(3, war.attacker_buffs.Single().buff_id);
            // The buff costs 20 gold.
            Assert.Equal(gold - 20, ps.player.gold);

            // houses 4-7 open with their posts' attacks
            foreach (var i in new[] { 4, 5, 6, 7 })
            {
                // Houses here are named from 1, unlike the zero-based HouseBtn list on the defence
                // panel.
                host.Run("click " + attack + "Houses/House" + i);
                Until(() => host.Run("screen").Any(l => l.StartsWith("  " + info + "EvenText = ")));
                host.Run("click " + info + "CloseBtn");
                host.Run("wait !" + info.TrimEnd('/'));
                System.Threading.Thread.Sleep(500); // the houses are asked again as the panel comes back on top: their answer first
            }

            // house 7: the master forbids attacking it and allows it again, then a challenge on its post
            host.Run("click " + attack + "Houses/House7");
            Until(() => host.Run("screen").Any(l => l.StartsWith("  " + info + "EvenText = ")));
            host.Run("click " + info + "StopBtn");
            // While attacking is forbidden the challenge button is hidden.
            host.Run("wait !" + info + "ChallengeBtn");
            Assert.Equal(1, war.round2.Single(d => d.defend_id == 7).forbid_attack);
            host.Run("click " + info + "StopBtn");
            host.Run("wait " + info + "ChallengeBtn");
            Assert.Equal(0, war.round2.Single(d => d.defend_id == 7).forbid_attack);
            host.Run("click " + info + "ChallengeBtn");
            // a fight against players fights by itself (no hero list) until one side falls or time runs out
            LineUp(host, "UILayer_4", "StartButton");
            var post = war.round2.Single(d => d.defend_id == 7);
            // The fight runs by itself, so the server's attack count is waited for with a long
            // timeout.
            Until(() => post.attack_times == 1, 150);
            // Which result panel opens depends on whether the server counted the attack as failed.
            host.Run("wait GameUI3/UILayer_2/" + (post.attack_fail_times == 1 ? "ui_BattleFailed" : "ui_BattleSucc") + "(Clone)");
        });
    }

    [Fact]
    public void TheResultsShowTheRankingAndTheMasterGivesARewardToAMember()
    {
        InCity("results", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var war = server.World.Seed.guild_war;
            const string best = War + "ui_GuildWarBest(Clone)/", award = War + "ui_GuildWarAward(Clone)/";
            FoundGuild(host);
            ToWar(server, host, 1, 0);
            host.Run("wait Silver Hawks");
            var screen = host.Run("screen");
            Assert.Contains("  " + best + "GuildName[0] = Iron Wolves", screen);
            // The second guild's master is shown under the master's title.
            Assert.Contains("  " + best + "PosName[1] = " + string.Format(Text("guild_info_creater"), "Hawk"), screen);
            Assert.Contains(screen, l => l.StartsWith("  button " + best + "GoodsList/ui_GuildWarBestGoodsItem(Clone)"));

            // the reward table, from the config
            host.Run("click " + best + "AwardRankBtn");
            host.Run("wait " + War + "ui_GuildWarAwardRank(Clone)/RankList/ui_GuildWarAwardRankItem(Clone)#3");
            host.Run("click " + War + "ui_GuildWarAwardRank(Clone)/CloseBtn");
            host.Run("wait !" + War + "ui_GuildWarAwardRank(Clone)");
            System.Threading.Thread.Sleep(500); // the ranking is asked again as the panel comes back on top: its answer first

            // the master's assignment: a member without a picked reward is refused, a picked one goes to him by mail
            host.Run("click " + best + "AwardBtn");
            host.Run("wait " + award + "GoodsList/ui_GuildWarGoodsItem(Clone)#1");
            host.Run("wait " + award + "MemberList/ui_GuildWarAwardItem(Clone)/OK_Btn");
            host.Run("click " + award + "MemberList/ui_GuildWarAwardItem(Clone)/OK_Btn");
            // Without a picked reward the server refuses and nothing is mailed.
            host.Run("wait " + Text("guild_war_award_noselect"));
            int mails = ps.mails.Count;
            host.Run("click " + award + "GoodsList/ui_GuildWarGoodsItem(Clone)");
            host.Run("click " + award + "MemberList/ui_GuildWarAwardItem(Clone)/OK_Btn");
            Until(() => ps.mails.Count == mails + 1);
            Assert.Single(war.awards);
            // The reward given away leaves the list, so its second item disappears.
            host.Run("wait !" + award + "GoodsList/ui_GuildWarGoodsItem(Clone)#1");
        });
    }

}
