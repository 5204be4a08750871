using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// What several test classes use: the repository's folders, a frame as the server writes it, and the player loop's frames.
static class Shared
{
    public static readonly string Root = GameServer.Program.FindRoot();
    public static readonly string Src = Path.Combine(Root, "003_Assets", "src");
    public static readonly ProtoModelSerializerCreator Serializer = new ProtoModelSerializerCreator();

    // A text of language.txt by its key, as MyLanguageManager.GetSysText gives it.
    public static string Text(string key) =>
        File.ReadLines(Path.Combine(Src, "Assets", "Resources", "cn", "config", "language.txt"))
            .First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);

    // A config table (StreamingAssets/Data/Android/configs/<name>.json) as the client reads it.
    public static System.Text.Json.Nodes.JsonNode Table(string name) =>
        System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(Src, "Assets", "StreamingAssets", "Data", "Android", "configs", name + ".json")));

    // A text of the server_error table, as MyLanguageManager.GetServerNotice gives it.
    public static string ServerError(int id) => Table("server_error")["errors"].AsArray().First(e => (int)e["id"] == id)["desc"].ToString();

    // One job's run: a fresh server stand-in and a Host process (a new account) that has entered the main city;
    // the job gets both and the account's name. No exception may be printed on the way.
    public static void InCity(string account, Action<GameServer.Server, HostProcess, string> job)
    {
        var server = GameServer.Server.Start(0, 0, Root);
        // 32 hex digits, so every run signs in as a new account.
        account += "-" + Guid.NewGuid().ToString("N");
        try
        {
            // The server stops even when the job fails. Exceptions are checked only after the job
            // returned.
            using (var host = new HostProcess(server.HttpPort, account))
            {
                ToMainCity(host);
                job(server, host, account);
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }

    // Enter, the city, and (first start of a data folder) the server notice it shows there closed again.
    public static void ToMainCity(HostProcess host, bool notice = true)
    {
        const string enter = "Login/Gateway/Selected/ButtonEnter";
        host.Run("wait " + enter);
        host.Run("click " + enter);
        host.Run("wait UIMain/Head");
        if (!notice) return;
        host.Run("wait " + ServerNotice);
        host.Run("click " + ServerNotice + "/ButtonClose");
        host.Run("wait !" + ServerNotice);
    }

    // Waits (on the test's side, at most `seconds`) until the server's state holds. The server's thread may be changing
    // what `done` reads: a read that fails meanwhile counts as not yet.
    public static void Until(Func<bool> done, double seconds = 60)
    {
        // The final assert calls `done` directly, so an exception on the last read still surfaces.
        Func<bool> holds = () => { try { return done(); } catch (Exception) { return false; } };
        // Polls every 50 ms.
        for (var end = DateTime.UtcNow.AddSeconds(seconds); !holds() && DateTime.UtcNow < end;) Thread.Sleep(50);
        Assert.True(done());
    }

    // The screen once it shows what `done` looks for (at most `seconds`).
    public static List<string> ScreenWhen(HostProcess host, Func<List<string>, bool> done, double seconds = 60)
    {
        var screen = host.Run("screen");
        // Reads the screen again on each poll. A failure prints the last screen.
        for (var end = DateTime.UtcNow.AddSeconds(seconds); !done(screen) && DateTime.UtcNow < end; screen = host.Run("screen")) Thread.Sleep(50);
        Assert.True(done(screen), string.Join("\n", screen));
        return screen;
    }

    public const string ServerNotice = "GameUI2/UILayer_1/ui_ServerNotice(Clone)";

    // Little-endian header (type, whole length), then the protobuf body (none for null).
    public static byte[] Frame(mypacket.PacketType type, object body)
    {
        var data = new MemoryStream();
        if (body != null) Serializer.Serialize(data, body);
        var frame = new List<byte>();
        frame.AddRange(BitConverter.GetBytes((ushort)type));
        // Length counts the header too. The ushort cast wraps once that passes 65535.
        frame.AddRange(BitConverter.GetBytes((ushort)(data.Length + mypacket.PacketBase.HEADER_SIZE)));
        frame.AddRange(data.ToArray());
        return frame.ToArray();
    }

    // Steps the player loop (0.05 s frames, each after sleepMs for work on other threads) until `until` holds; fails after `frames` frames.
    public static void Pump(Func<bool> until, int frames = 600, int sleepMs = 0)
    {
        // until is checked before each frame, so nothing is stepped if it already holds.
        for (int i = 0; !until(); i++)
        {
            Assert.True(i < frames, "not reached in " + frames + " frames");
            // Sleep(0) still yields the thread.
            Thread.Sleep(sleepMs);
            StandIn.Frame(0.05f);
        }
    }
}
