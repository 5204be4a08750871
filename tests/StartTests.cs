using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;
using static Shared;

// The start as a player goes it, in a fresh Host process: scene 0 (MyLauncher), the server list from the gateway (retried from its message while it can't be reached), Enter,
// sign-in (10002, 10001), the player (11001), the preloading tasks, the main city with the seed player in the HUD;
// and a lost connection: the reconnect box, and the player back after its button.
public class StartTests
{
    /// <summary>
    /// A server must be listed before Enter.
    /// </summary>
    static void ToMainCity(HostProcess host)
    {
        host.Run("wait Login/Gateway/Selected/ButtonEnter");
        Assert.Contains(host.Run("screen"), l => l.StartsWith("  Login/Gateway/Selected/Server/ServerName = "));
        Shared.ToMainCity(host);
    }

    [Fact]
    public void FromSceneZeroToTheMainCityShowingTheSeedPlayer()
    {
        // the gateway can't be reached yet: its message's retry loads the server list once the server is up
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        // Stays null if the host fails before the server starts, hence the ?. below.
        GameServer.Server server = null;
        string account = "start-" + Guid.NewGuid().ToString("N");
        try
        {
            using (var host = new HostProcess(port, account))
            {
                host.Run("wait " + Text("gateway_failed"));
                // Started only after the failure message shows, so the retry is what reaches it.
                server = GameServer.Server.Start(port, 0, Root);
                // OK on the message retries the server list.
                host.Run("click ui_Static(Clone)/FatalMessage/ButtonSingleOk");
                ToMainCity(host);
                var player = server.World.Players[account].player;
                var screen = host.Run("screen");
                Assert.Contains("  UIMain/Head/RoleName = " + player.nick, screen);
                Assert.Contains("  UIMain/Head/RoleLevel = Lv." + player.level, screen);
                Assert.Contains("  UIMain/Infos/Coin/Text = " + player.coin, screen);
                Assert.Contains("  UIMain/Infos/Gold/Text = " + player.gold, screen);
                Assert.Contains("  UIMain/Infos/Energy/Text = " + player.energy + "/" + player.energy_max, screen);
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server?.Stop(); }
    }

    [Fact]
    public void LostConnectionShowsTheReconnectBoxAndItsButtonBringsThePlayerBack()
    {
        var server = GameServer.Server.Start(0, 0, Root);
        string account = "reconnect-" + Guid.NewGuid().ToString("N");
        try
        {
            using (var host = new HostProcess(server.HttpPort, account))
            {
                ToMainCity(host);
                var player = server.World.Players[account].player;
                int gold = player.gold, energy = player.energy;
                server.DropClients();
                host.Run("wait " + Text("system_connect_failed"));
                host.Run("click ui_Static(Clone)/FatalMessage/ButtonSingleOk");
                host.Run("wait !ui_Static(Clone)/FatalMessage");
                // Back once the connecting text has gone.
                host.Run("wait !" + Text("system_connecting"));

                // back in: buying energy goes to the server on the new connection and the resource bar shows its answer
                host.Run("click UIMain/Infos/Energy/btn_addenergy");
                // Confirms buying energy.
                host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
                host.Run("wait UIMain/Infos/Energy/Text");
                // Up to 200 × 50 ms = 10 s for the server to take the gold.
                for (int i = 0; i < 200 && server.World.Players[account].player.gold == gold; i++) System.Threading.Thread.Sleep(50);
                player = server.World.Players[account].player;
                // Both must change: gold spent and energy added.
                Assert.True(player.gold < gold && player.energy > energy);
                host.Run("wait " + player.energy + "/" + player.energy_max);
                var screen = host.Run("screen");
                Assert.Contains("  UIMain/Head/RoleName = " + player.nick, screen);
                Assert.Contains("  UIMain/Infos/Gold/Text = " + player.gold, screen);
                Assert.DoesNotContain(screen, l => l.Contains(Text("system_connect_failed")));
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }
}
