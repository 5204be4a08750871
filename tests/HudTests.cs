using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static Shared;

// The city's HUD, profile and client-only jobs (issue 14), each from the main city in a fresh Host process: feature
// gates, broadcasts, name and avatar, Midas, version and patch, server choice, notices, sound and exit, profile, the city.
public class HudTests
{
    const string Layer = "GameUI2/UILayer_1/";
    const string Panel = Layer + "ui_PlayerPanel(Clone)";

    // Shared.InCity with the seed player changed first (seed), and further Host options.
    static void InCity(Action<GameServer.Server> seed, Action<GameServer.Server, HostProcess, string> job, params string[] options)
    {
        var server = GameServer.Server.Start(0, 0, Root);
        string account = "hud-" + Guid.NewGuid().ToString("N");
        try
        {
            seed(server);
            using (var host = new HostProcess(server.HttpPort, account, options))
            {
                ToMainCity(host);
                job(server, host, account);
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }

    static void SeedPlayer(GameServer.Server server, string key, System.Text.Json.Nodes.JsonNode value) =>
        server.World.Seed.player["player"][key] = value;

    static void WaitFor(Func<bool> until)
    {
        for (int i = 0; i < 200 && !until(); i++) Thread.Sleep(50);
        Assert.True(until());
    }

    [Fact]
    public void FeatureGatesOpenUpToThePlayersLevelAndRefuseAboveIt()
    {
        InCity(s => SeedPlayer(s, "level", 9), (server, host, account) =>
        {
            host.Run("click UIMain/Infos/Coin/btn_addcoin");
            host.Run("wait " + Layer + "ui_Midas(Clone)");
            host.Run("click " + Layer + "ui_Midas(Clone)/ButtonClose");
            host.Run("wait !" + Layer + "ui_Midas(Clone)");
            host.Run("click City/Buildings/Trial");
            host.Run("wait " + string.Format(Text("feature_locked_tint"), "试炼副本", 10));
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
            // a name another player has: the server's error text, the dialog stays
            host.Run("type " + name + "/TextInput Wolf");
            host.Run("click " + name + "/ButtonOK");
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            host.Run("wait 名字已被使用");
            Assert.Equal("Tester", server.World.Players[account].player.nick);
            host.Run("wait !ui_Static(Clone)/MessageBox");
            host.Run("type " + name + "/TextInput Alice");
            host.Run("click " + name + "/ButtonOK");
            host.Run("wait ui_Static(Clone)/MessageBox");
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            host.Run("wait !" + name);
            host.Run("wait UIMain/Head/RoleName");
            var screen = host.Run("screen");
            Assert.Equal("Alice", server.World.Players[account].player.nick);
            Assert.Contains("  UIMain/Head/RoleName = Alice", screen);
            Assert.Contains("  " + Panel + "/PlayerName = Alice", screen);

            host.Run("click " + Panel + "/ButtonChangeHead");
            const string avatar = Layer + "ui_ChangeAvatar(Clone)";
            host.Run("wait " + avatar + "/HeroAvatars/ui_AvatarItem(Clone)#2");
            host.Run("click " + avatar + "/HeroAvatars/ui_AvatarItem(Clone)#2");
            host.Run("wait !" + avatar);
            WaitFor(() => server.World.Players[account].player.avatar == 1003);
        });
    }

    [Fact]
    public void MidasTurnsGoldIntoCoinsUntilNoUsesAreLeft()
    {
        InCity(s => { }, (server, host, account) =>
        {
            const string midas = Layer + "ui_Midas(Clone)";
            host.Run("click UIMain/Infos/Coin/btn_addcoin");
            host.Run("wait " + string.Format(Text("midas_title"), 7, 7));
            var screen = host.Run("screen");
            Assert.Contains("  " + midas + "/Content_Avail/Text_Gold = 0", screen);
            Assert.Contains("  " + midas + "/Content_Avail/Text_Coin = 8000", screen);
            host.Run("click " + midas + "/ButtonUse");
            host.Run("wait " + string.Format(Text("midas_title"), 6, 7));
            host.Run("wait " + midas + "/Content_Avail/Text_Gold");
            host.Run("click " + midas + "/ButtonUse");
            host.Run("wait " + string.Format(Text("midas_title"), 5, 7));
            var player = server.World.Players[account];
            Assert.Equal(2, player.midas_times);
            Assert.Equal(50000 + 2 * 8000, player.player.coin);
            Assert.Equal(500 - 10, player.player.gold);
            host.Run("wait " + player.player.coin);
            screen = host.Run("screen");
            Assert.Contains("  UIMain/Infos/Coin/Text = " + player.player.coin, screen);
            Assert.Contains("  UIMain/Infos/Gold/Text = " + player.player.gold, screen);

            // no uses left: the used-up text, and the use button leads to recharge
            host.Run("click " + midas + "/ButtonClose");
            host.Run("wait !" + midas);
            player.midas_times = 7;
            host.Run("click UIMain/Infos/Coin/btn_addcoin");
            host.Run("wait " + string.Format(Text("midas_title"), 0, 7));
            host.Run("wait " + Text("midas_useup"));
            host.Run("click " + midas + "/ButtonUse");
            host.Run("wait GameUI2/UILayer_2/ui_Charge(Clone)");
            Assert.Equal(7, player.midas_times);
        });
    }

    [Fact]
    public void ServerNoticeShowsTheServersTextInTheCity()
    {
        var server = GameServer.Server.Start(0, 0, Root);
        try
        {
            using (var host = new HostProcess(server.HttpPort, "notice-" + Guid.NewGuid().ToString("N")))
            {
                ToMainCity(host, false);
                host.Run("wait " + ServerNotice);
                string text = File.ReadAllLines(Path.Combine(Root, "stubs", "GameServer", "notice.txt"))[0];
                Assert.Contains(host.Run("screen"), l => l.StartsWith("  " + ServerNotice + "/Content = " + text));
                host.Run("click " + ServerNotice + "/ButtonClose");
                host.Run("wait !" + ServerNotice);
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }

    [Fact]
    public void DraggingScrollsTheCityCameraWithinItsBounds()
    {
        InCity(s => { }, (server, host, account) =>
        {
            Assert.Equal(new[] { "camera 400" }, host.Run("drag 500 300"));
            Assert.Equal(new[] { "camera 200" }, host.Run("drag 300 400"));
            Assert.Equal(new[] { "camera 2000" }, host.Run("drag 900 0"));
            Assert.Equal(new[] { "camera 0" }, host.Run("drag 0 1500"));
        });
    }
}
