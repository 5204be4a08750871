/*
 * Drives the game's city HUD end to end: each test starts a GameServer, launches a Host process
 * for a new account, and sends it text commands such as click, type, wait and screen, then checks
 * both what the Host prints and the server's own player state. InCity covers the single-start
 * case: change the seed, reach the main city, run the job, and require that no exception lines
 * were reported. TwoStarts runs two Host processes in turn on one data folder, so the second sees
 * what the first stored in PlayerPrefs.json or under res. Server state is read, and sometimes
 * changed, directly between Host commands.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static Shared;

// The city's HUD, profile and client-only jobs, each from the main city in a fresh Host process: feature
// gates, broadcasts, name and avatar, Midas, version and patch, server choice, notices, sound and exit, profile, the city.
public class HudTests
{
    /// <summary>
    /// Prefix of the dialogs and pop-ups that open over the city; the full-screen panels the
    /// buildings open sit under GameUI2/UILayer_2 instead.
    /// </summary>
    const string Layer = "GameUI2/UILayer_1/";
    /// <summary>
    /// The "(Clone)" suffix belongs to the object name as the screen listing prints it, so paths
    /// must include it to match.
    /// </summary>
    const string Panel = Layer + "ui_PlayerPanel(Clone)";

    // Shared.InCity with the seed player changed first (seed).
    static void InCity(Action<GameServer.Server> seed, Action<GameServer.Server, HostProcess, string> job)
    {
        // The Host is pointed at server.HttpPort, so the port the server reports after starting is
        // the one that counts, not the arguments given here.
        var server = GameServer.Server.Start(0, 0, Root);
        // A GUID in "N" form (32 hex digits) keeps the account name new for each run; the same
        // string later indexes server.World.Players.
        string account = "hud-" + Guid.NewGuid().ToString("N");
        try
        {
            // The seed change runs before any Host process exists, so the account logs in against
            // the changed seed.
            seed(server);
            using (var host = new HostProcess(server.HttpPort, account))
            {
                // Every job starts from the main city, so its first command can assume the city
                // HUD is up.
                ToMainCity(host);
                job(server, host, account);
                // Run moves lines starting with "exception:" into Exceptions instead of failing,
                // so this check is what fails a job whose steps all passed while the game still
                // reported an exception. It runs before Dispose sends "quit".
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }

    /// <summary>
    /// Writes one field of the seed's "player" object; ints and strings convert to JsonNode
    /// implicitly, as with level 9, nick "" and vip 7 below.
    /// </summary>
    static void SeedPlayer(GameServer.Server server, string key, System.Text.Json.Nodes.JsonNode value) =>
        server.World.Seed.player["player"][key] = value;

    [Fact]
    public void FeatureGatesOpenUpToThePlayersLevelAndRefuseAboveIt()
    {
        // Level 9 must be enough for Midas, Arena and Dungeons but not for Trial, whose tint is
        // formatted with the level 10 it asks for.
        InCity(s => SeedPlayer(s, "level", 9), (server, host, account) =>
        {
            // Each open is paired with a "wait !" on the same path, so the next click does not
            // land while the previous panel is still closing.
            host.Run("click UIMain/Infos/Coin/btn_addcoin");
            host.Run("wait " + Layer + "ui_Midas(Clone)");
            host.Run("click " + Layer + "ui_Midas(Clone)/ButtonClose");
            host.Run("wait !" + Layer + "ui_Midas(Clone)");
            host.Run("click City/Buildings/Arena");
            host.Run("wait GameUI2/UILayer_2/ui_Arena(Clone)");
            host.Run("click UIMain/btn_back");
            host.Run("wait !GameUI2/UILayer_2/ui_Arena(Clone)");
            host.Run("click City/Buildings/Dungeons");
            host.Run("wait GameUI2/UILayer_2/ui_Dungeons(Clone)");
            host.Run("click UIMain/btn_back");
            host.Run("wait !GameUI2/UILayer_2/ui_Dungeons(Clone)");
            host.Run("click City/Buildings/Trial");
            // The locked tint is the only sign of refusal; the screen check that follows confirms
            // the Trial panel did not open as well.
            host.Run("wait " + string.Format(Text("feature_locked_tint"), "试炼副本", 10));
            // "screen" returns one line per listed object, so a plain substring test on the panel
            // name is enough.
            Assert.DoesNotContain(host.Run("screen"), l => l.Contains("ui_MaterialDungeon"));
        });
    }

    [Fact]
    public void ChangeNameAndAvatarFromThePlayerPanel()
    {
        InCity(s => { }, (server, host, account) =>
        {
            host.Run("click UIMain/Head/btn_player");
            host.Run("wait " + Panel);
            host.Run("click " + Panel + "/ButtonChangeName");
            const string name = Layer + "ui_ChangeName(Clone)";
            host.Run("wait " + name);
            // an empty name, then a name another player has: the server's error texts, the dialog stays
            host.Run("type " + name + "/TextInput");
            host.Run("click " + name + "/ButtonOK");
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            // ServerError maps the code to its display text, so the test asserts the server's own
            // message, not a fixed string.
            host.Run("wait " + ServerError(11004));
            host.Run("wait !ui_Static(Clone)/MessageBox");
            host.Run("type " + name + "/TextInput Wolf");
            host.Run("click " + name + "/ButtonOK");
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            host.Run("wait 名字已被使用");
            // Both refusals must leave the stored nick at the seed's value; it is checked before
            // the accepted name is typed.
            Assert.Equal("Tester", server.World.Players[account].player.nick);
            host.Run("wait !ui_Static(Clone)/MessageBox");
            host.Run("type " + name + "/TextInput Alice");
            host.Run("click " + name + "/ButtonOK");
            // A successful change also shows a message box, which must be closed before the dialog
            // counts as gone.
            host.Run("wait ui_Static(Clone)/MessageBox");
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            host.Run("wait !" + name);
            host.Run("wait UIMain/Head/RoleName");
            var screen = host.Run("screen");
            Assert.Equal("Alice", server.World.Players[account].player.nick);
            Assert.Contains("  UIMain/Head/RoleName = Alice", screen);
            Assert.Contains("  " + Panel + "/PlayerName = Alice", screen);

            // The seed avatar shows as sprite 1001 before the change.
            Assert.Equal(new[] { "sprite 1001" }, host.Run("sprite UIMain/Head/HeadIcon"));
            host.Run("click " + Panel + "/ButtonChangeHead");
            const string avatar = Layer + "ui_ChangeAvatar(Clone)";
            host.Run("wait " + avatar + "/HeroAvatars/ui_AvatarItem(Clone)#2");
            host.Run("click " + avatar + "/HeroAvatars/ui_AvatarItem(Clone)#2");
            host.Run("wait !" + avatar);
            // The server records the new avatar first; Until waits for that before the HUD is
            // checked.
            Until(() => server.World.Players[account].player.avatar == 1003);
            // The HUD icon can lag the server, so the test polls up to 100 times at 50 ms, about
            // five seconds, before the strict asserts below.
            for (int i = 0; i < 100 && host.Run("sprite UIMain/Head/HeadIcon")[0] != "sprite 1003"; i++) Thread.Sleep(50);
            Assert.Equal(new[] { "sprite 1003" }, host.Run("sprite UIMain/Head/HeadIcon"));
            // The player panel stays open under the avatar dialog, so its icon must change too,
            // not only the one in the head.
            Assert.Equal(new[] { "sprite 1003" }, host.Run("sprite " + Panel + "/HeadIcon"));
        });
    }

    [Fact]
    public void ArenaAsksForANameFirstWhenThePlayerHasNone()
    {
        // An empty nick is what makes the Arena building ask for a name before it opens.
        InCity(s => SeedPlayer(s, "nick", ""), (server, host, account) =>
        {
            host.Run("click City/Buildings/Arena");
            host.Run("wait " + Text("changename_tint_null"));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonSingleOk");
            const string name = Layer + "ui_ChangeName(Clone)";
            host.Run("wait " + name);
            // a random name from the game config's name parts is offered; OK takes it without asking again
            string offered = host.Run("screen").Single(l => l.StartsWith("  " + name + "/TextInput/inputLabel = ")).Split(" = ")[1];
            host.Run("click " + name + "/ButtonOK");
            host.Run("wait !" + name);
            host.Run("wait GameUI2/UILayer_2/ui_Arena(Clone)");
            Assert.Equal(offered, server.World.Players[account].player.nick);
        });
    }

    [Fact]
    public void MidasTurnsGoldIntoCoinsUntilNoUsesAreLeft()
    {
        InCity(s => { }, (server, host, account) =>
        {
            const string midas = Layer + "ui_Midas(Clone)";
            host.Run("click UIMain/Infos/Coin/btn_addcoin");
            // midas_title takes two numbers; 7, 7 on first open, then 6, 7 and 5, 7 after each
            // use.
            host.Run("wait " + string.Format(Text("midas_title"), 7, 7));
            var screen = host.Run("screen");
            // The first use costs 0 gold and gives 8000 coins.
            Assert.Contains("  " + midas + "/Content_Avail/Text_Gold = 0", screen);
            Assert.Contains("  " + midas + "/Content_Avail/Text_Coin = 8000", screen);
            host.Run("click " + midas + "/ButtonUse");
            host.Run("wait " + string.Format(Text("midas_title"), 6, 7));
            host.Run("wait " + midas + "/Content_Avail/Text_Gold");
            host.Run("click " + midas + "/ButtonUse");
            host.Run("wait " + string.Format(Text("midas_title"), 5, 7));
            var player = server.World.Players[account];
            // After two uses: coin 50000 + 2 × 8000 = 66000, and gold 500 − 10 = 490. The second
            // use cost 10 gold while the first was free.
            Assert.Equal(2, player.midas_times);
            Assert.Equal(50000 + 2 * 8000, player.player.coin);
            Assert.Equal(500 - 10, player.player.gold);
            // Waiting for the new coin number as plain text keeps the HUD reads below from running
            // before the update.
            host.Run("wait " + player.player.coin);
            screen = host.Run("screen");
            Assert.Contains("  UIMain/Infos/Coin/Text = " + player.player.coin, screen);
            Assert.Contains("  UIMain/Infos/Gold/Text = " + player.player.gold, screen);

            // no uses left: the used-up text, and the use button leads to recharge
            host.Run("click " + midas + "/ButtonClose");
            host.Run("wait !" + midas);
            // The use count is set straight on the server's player object, so the next open of the
            // dialog reads 7 of 7 used and shows 0 left.
            player.midas_times = 7;
            host.Run("click UIMain/Infos/Coin/btn_addcoin");
            host.Run("wait " + string.Format(Text("midas_title"), 0, 7));
            host.Run("wait " + Text("midas_useup"));
            host.Run("click " + midas + "/ButtonUse");
            host.Run("wait GameUI2/UILayer_2/ui_Charge(Clone)");
            // Sending the player to recharge must not spend a use.
            Assert.Equal(7, player.midas_times);
        });
    }

    [Fact]
    public void ServerNoticeShowsTheServersTextInTheCityOncePerDay()
    {
        TwoStarts(GameServer.Server.Start(0, 0, Root), (host, data) =>
        {
            ToMainCity(host, false);
            // The first start must show the notice, so ToMainCity is called without its default
            // handling and the test waits for it here.
            host.Run("wait " + ServerNotice);
            string text = File.ReadAllLines(Path.Combine(Root, "stubs", "GameServer", "notice.txt"))[0];
            // StartsWith, because only the file's first line is compared against the notice's
            // Content.
            Assert.Contains(host.Run("screen"), l => l.StartsWith("  " + ServerNotice + "/Content = " + text));
            host.Run("click " + ServerNotice + "/ButtonClose");
            host.Run("wait !" + ServerNotice);
        }, (host, data) =>
        {
            // the same text on the same day: not shown again
            ToMainCity(host, false);
            // Absence cannot be waited for (a "wait !" would pass at once), so the test gives the
            // notice two seconds to appear before checking it did not.
            Thread.Sleep(2000);
            Assert.DoesNotContain(host.Run("screen"), l => l.Contains("ui_ServerNotice"));
        });
    }

    [Fact]
    public void CityBuildingsAndMenuButtonsOpenTheirPanelsAndDraggingScrollsWithinTheCity()
    {
        InCity(s => SeedPlayer(s, "vip", 7), (server, host, account) =>
        {
            // VIP 7: the VIP shop building stands, the mystery shop (closed, VIP below 9) does not
            var screen = host.Run("screen");
            // VIP 7 is above the VIP shop's bar and below the mystery shop's 9, so exactly one of
            // the two buildings is listed.
            Assert.Contains("  button City/Buildings/ShopVip", screen);
            Assert.DoesNotContain("  button City/Buildings/ShopMystery", screen);
            // each building opens the panel it is bound to (the guild building the guild list, the player having none)
            foreach (var (building, panel) in new[] { ("Dungeons", "ui_Dungeons"), ("Trial", "ui_MaterialDungeon"), ("Endless", "ui_EndlessChallenge"),
                ("Arena", "ui_Arena"), ("Shop", "ui_Shop"), ("Chest", "ui_Chest"), ("Blacksmith", "ui_Blacksmith"), ("Guild", "ui_Guild") })
            {
                // Each building is opened and closed before the next, so one back button returns
                // to the city each time.
                host.Run("click City/Buildings/" + building);
                host.Run("wait GameUI2/UILayer_2/" + panel + "(Clone)");
                host.Run("click UIMain/btn_back");
                host.Run("wait !GameUI2/UILayer_2/" + panel + "(Clone)");
            }
            // a main-menu button opens its panel again once that panel is closed (a panel, then a pop-up on the city's layer)
            foreach (var (button, panel) in new[] { ("btn_heroes", "GameUI2/UILayer_2/ui_Heroes(Clone)"), ("btn_mailbox", Layer + "ui_Mailbox(Clone)") })
                for (int i = 0; i < 2; i++)
                {
                    // The main menu is opened again on each pass, since opening a panel from it
                    // may close it.
                    host.Run("click UIMain/Menu/MainButton");
                    host.Run("click UIMain/Menu/Buttons/" + button);
                    host.Run("wait " + panel);
                    host.Run("click UIMain/btn_back");
                    host.Run("wait !" + panel);
                }
            // The mystery shop gets a closing time one hour (3600) from now before the push, so
            // the client has an open period to show.
            server.World.Players[account].shops.First(sh => sh.shop_id == (int)ShopID.Mystery).disappear_time = GameServer.World.Now + 3600;
            // Server.Push sends the open packet unprompted, as the server would when the shop
            // opens.
            server.Push((int)mypacket.PacketType.Goods_ShopOpen, new proto.m_goods_shop_open_toc { shop_id = (int)ShopID.Mystery });
            // the server opens the mystery shop: its tint, and its building stands until it closes
            host.Run("wait City/Buildings/ShopMystery");
            host.Run("wait " + Text("shop_mystery_tint"));
            // The tint is dismissed through the static mask, not a button of its own.
            host.Run("click ui_Static(Clone)/Masks/Mask2");
            host.Run("wait !GameUI2/UILayer_1/ui_Shop_MysteryTint(Clone)");

            // Each drag answers with the camera position it leaves. The last two are far longer
            // and must stop at 2000 and 0, not go past them.
            Assert.Equal(new[] { "camera 400" }, host.Run("drag 500 300"));
            Assert.Equal(new[] { "camera 200" }, host.Run("drag 300 400"));
            Assert.Equal(new[] { "camera 2000" }, host.Run("drag 900 0"));
            Assert.Equal(new[] { "camera 0" }, host.Run("drag 0 1500"));
            // a building tapped after a drag opens its panel
            host.Run("click City/Buildings/Arena");
            host.Run("wait GameUI2/UILayer_2/ui_Arena(Clone)");
        });
    }

    [Fact]
    public void BroadcastsScrollCloseAndFollowTheirLink()
    {
        InCity(s => { }, (server, host, account) =>
        {
            const string notice = "ui_Static(Clone)/ui_SystemNotice(Clone)";
            // At login the first seeded GM notice comes first; closing it lets the system notice
            // that follows show.
            host.Run("wait " + server.World.Seed.gm_notices[0].notice_str);
            host.Run("click " + notice + "/ButtonClose");
            // then the login's system notice (system_notice row 1 with the seed's args), gone by itself
            host.Run("wait " + string.Format(Table("system_notice")["rules"][0]["content"].ToString(), server.World.Seed.notices[0].args.ToArray()));
            // This notice has no close step: the wait passes only once it leaves by itself.
            host.Run("wait !" + notice);

            // a system notice (system_notice row 2: its text with the args, Go to recharge)
            var broadcast = new proto.m_chat_notice_toc { notice_id = 2 };
            // The args fill row 2's placeholders; the wait below expects them in its text.
            broadcast.args.AddRange(new[] { "Hawk", "5" });
            server.Push((int)mypacket.PacketType.Chat_Notice, broadcast);
            host.Run("wait 恭喜Hawk成为VIP5！");
            host.Run("click " + notice + "/ButtonGo");
            host.Run("wait GameUI2/UILayer_1/ui_Charge(Clone)");

            // a GM notice from the server, shown once the current one is gone
            server.Push((int)mypacket.PacketType.Chat_GMNotice, new proto.m_chat_notice_string_toc { notice_str = "Maintenance at midnight", link_str = "" });
            host.Run("wait Maintenance at midnight");
            // An exact match: the Content must be the GM text alone, with nothing left from the
            // earlier system notice.
            Assert.Contains(host.Run("screen"), l => l == "  " + notice + "/Content = Maintenance at midnight");
        });
    }

    [Fact]
    public void PlayerPanelShowsTheProfile()
    {
        // Adds a member entry for player 10001 named Tester to the first seeded guild, so the
        // panel shows guild details and its guild button opens the player's own guild.
        InCity(s => s.World.Seed.guilds[0].members.Add(new proto.t_guild_member_one { player_id = 10001, nick = "Tester", level = 15, guild_pos = 3 }),
            (server, host, account) =>
        {
            var p = server.World.Players[account].player;
            host.Run("click UIMain/Head/btn_player");
            // Waiting for GuildName, not the panel itself, lets the guild data arrive before the
            // screen read.
            host.Run("wait " + Panel + "/GuildInfo/GuildName");
            var screen = host.Run("screen");
            Assert.Contains("  " + Panel + "/PlayerName = " + p.nick, screen);
            // Each field line is its label text followed directly by the value, with no separator.
            Assert.Contains("  " + Panel + "/PlayerLevel = " + Text("player_level") + p.level, screen);
            Assert.Contains("  " + Panel + "/PlayerExp = " + Text("player_exp") + p.exp + "/" + p.exp_max, screen);
            Assert.Contains("  " + Panel + "/HeroLevelLimit = " + Text("player_herolevelmax") + p.hero_level, screen);
            Assert.Contains("  " + Panel + "/PlayerID = " + Text("player_account_id") + p.id, screen);
            Assert.Contains("  " + Panel + "/GuildInfo/GuildName = " + Text("player_guildname") + "Iron Wolves", screen);
            Assert.Contains("  " + Panel + "/GuildInfo/GuildID = " + Text("player_guildid") + 30001, screen);
            host.Run("click " + Panel + "/GuildInfo/OpenGuildBtn");
            host.Run("wait GameUI2/UILayer_2/ui_GuildMine(Clone)");
        });
    }

    /// <summary>
    /// Returns null for a missing key. Values are compared as stored, with their prefix, as in "i1"
    /// and "s1.0.1".
    /// </summary>
    static string Prefs(string data, string key) =>
        System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, string>>(
            File.ReadAllText(Path.Combine(data, "PlayerPrefs.json"))).TryGetValue(key, out var v) ? v : null;

    // Two starts of the Host with the same data folder, the first through the city.
    static void TwoStarts(GameServer.Server server, Action<HostProcess, string> first, Action<HostProcess, string> second)
    {
        // A new temp folder for each call, so no earlier run's prefs or bundles leak in.
        string data = Path.Combine(Path.GetTempPath(), "hud-" + Guid.NewGuid().ToString("N"));
        string account = "hud-" + Guid.NewGuid().ToString("N");
        try
        {
            // The first Host is disposed (quit, or killed after 5 s) before the second starts, so
            // both never share the folder at once.
            using (var host = new HostProcess(server.HttpPort, account, "--data", data))
            {
                first(host, data);
                Assert.Empty(host.Exceptions);
            }
            using (var host = new HostProcess(server.HttpPort, account, "--data", data))
            {
                second(host, data);
                Assert.Empty(host.Exceptions);
            }
        }
        finally
        {
            // Stops the server even when a start throws; a folder that cannot be deleted is left
            // behind rather than failing the test.
            server.Stop();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    [Fact]
    public void ChosenServerIsEnteredAndRememberedAtTheNextStart()
    {
        const string gateway = "Login/Gateway/";
        TwoStarts(GameServer.Server.Start(0, 0, Root), (host, data) =>
        {
            // Loopback 2 starts out selected; picking Loopback 1 from the list must both show it
            // and store it as player_server_id.
            host.Run("wait " + gateway + "Selected/ButtonEnter");
            Assert.Contains("  " + gateway + "Selected/Server/ServerName = Loopback 2", host.Run("screen"));
            host.Run("click " + gateway + "Selected/Server");
            host.Run("wait " + gateway + "List/Servers/ui_GatewayItem(Clone)#1");
            Assert.Contains("  " + gateway + "List/Servers/ui_GatewayItem(Clone)#1/ServerName = Loopback 1", host.Run("screen"));
            host.Run("click " + gateway + "List/Servers/ui_GatewayItem(Clone)#1");
            host.Run("wait " + gateway + "Selected/ButtonEnter");
            Assert.Contains("  " + gateway + "Selected/Server/ServerName = Loopback 1", host.Run("screen"));
            // The choice is in PlayerPrefs.json before entering the city, not only after a clean
            // exit.
            Assert.Equal("i1", Prefs(data, "player_server_id"));
            ToMainCity(host);
        }, (host, data) =>
        {
            host.Run("wait " + gateway + "Selected/ButtonEnter");
            Assert.Contains("  " + gateway + "Selected/Server/ServerName = Loopback 1", host.Run("screen"));
        });
    }

    [Fact]
    public void MuteIsKeptAtTheNextStartAndExitEndsTheProgram()
    {
        TwoStarts(GameServer.Server.Start(0, 0, Root), (host, data) =>
        {
            ToMainCity(host);
            host.Run("click UIMain/SoundControl");
            // One tap on the sound control stores mute_sound as "i1"; the second start reads it
            // back and the tap there stores "i0".
            Assert.Equal("i1", Prefs(data, "mute_sound"));
        }, (host, data) =>
        {
            // muted from the start: a tap turns the sound on again (same day, same notice: none shown)
            ToMainCity(host, false);
            host.Run("click UIMain/SoundControl");
            Assert.Equal("i0", Prefs(data, "mute_sound"));

            host.Run("click UIMain/Head/btn_player");
            host.Run("wait " + Panel);
            host.Run("click " + Panel + "/ExitBtn");
            host.Run("wait " + Text("player_panel_exitgame"));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            // Confirming exit must end the Host process within 10 seconds; Exited waits on the
            // process.
            Assert.True(host.Exited(10000));
        });
    }

    [Fact]
    public void NewerPatchIsDownloadedOnceAndOnlyANewerAppVersionAsksForTheApp()
    {
        // a newer patch (1.0.1): the newer bundle of the list comes from the CDN into the persistent folder, once
        var server = GameServer.Server.Start(0, 0, Root);
        // atlas is listed at 1.0.1 and sound at 1.0.0. Only the bundle newer than the app's own is
        // fetched into res, and the version pref becomes 1.0.1.
        server.VersionJson = "{\"lastversion\": \"1.0.1\", \"list\": [{\"path\": \"atlas.unity3d\", \"version\": \"1.0.1\"}, {\"path\": \"sound.unity3d\", \"version\": \"1.0.0\"}]}";
        TwoStarts(server, (host, data) =>
        {
            ToMainCity(host);
            Assert.True(File.Exists(Path.Combine(data, "res", "atlas.unity3d")));
            Assert.False(File.Exists(Path.Combine(data, "res", "sound.unity3d")));
            Assert.Equal("s1.0.1", Prefs(data, "Version"));
            // Deleting the bundle lets the second start show whether anything was fetched again:
            // under a 1.0.2 list, which names atlas still at 1.0.1, it must stay absent.
            File.Delete(Path.Combine(data, "res", "atlas.unity3d"));
            // the next patch (1.0.2) lists no bundle newer than the one already here: nothing to load, and the start goes on
            server.VersionJson = "{\"lastversion\": \"1.0.2\", \"list\": [{\"path\": \"atlas.unity3d\", \"version\": \"1.0.1\"}]}";
        }, (host, data) =>
        {
            ToMainCity(host, false);
            Assert.False(File.Exists(Path.Combine(data, "res", "atlas.unity3d")));
        });

        // an older major version with a higher minor one (0.5.0) is no update: Enter goes into the city
        InCity(s => s.VersionJson = "{\"lastversion\": \"0.5.0\", \"list\": []}", (s, host, account) => { });

        // a newer major version: Enter asks for the new app and opens its URL
        server = GameServer.Server.Start(0, 0, Root);
        // A newer major version blocks entry: OK on the update box must log OpenURL for the
        // server's /app and leave the city's UIMain panel unopened.
        server.VersionJson = "{\"lastversion\": \"2.0.0\", \"list\": []}";
        try
        {
            using (var host = new HostProcess(server.HttpPort, "hud-" + Guid.NewGuid().ToString("N")))
            {
                host.Run("wait Login/Gateway/Selected/ButtonEnter");
                host.Run("click Login/Gateway/Selected/ButtonEnter");
                host.Run("wait " + Text("system_update"));
                host.Run("click ui_Static(Clone)/MessageBox/ButtonSingleOk");
                host.Run("wait !ui_Static(Clone)/MessageBox");
                // Logged searches the Host's stderr lines, where the open request is written
                // instead of opening a browser.
                Assert.True(host.Logged("OpenURL http://127.0.0.1:" + server.HttpPort + "/app"));
                Assert.DoesNotContain(host.Run("screen"), l => l.StartsWith("panel UIMain"));
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }
}
