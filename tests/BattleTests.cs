using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using proto;
using UnityEngine;
using Xunit;
using static Shared;

// A robpit fight from the city: the client asks to challenge, the server (a loopback socket here) answers with the
// defenders, MyBattleManager.EnterBattleScene loads the battle scene (3), the fight runs in BattleSceneObject on the heroes'
// stats and skills, the result goes back to the server and its answer returns the client to the city (2).
[Collection("Player loop")]
public class BattleTests
{
    [Fact]
    public void TheStrongerLineUpWinsAndTheResultIsReportedForTheRobpit()
    {
        // Port 0 lets the OS pick a free port, so parallel runs never collide; the client reads
        // the chosen port back from LocalEndpoint.
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        // Baseline of exceptions already recorded by earlier tests in the collection. The final
        // assert requires that neither fight adds one.
        int errors = StandIn.Exceptions.Count;
        try
        {
            StartClient();
            // The city is reached after the login: a level-10 player (as GetPlayerInfoModel sets it), the handshake over.
            PlayerInfo.Instance.level = 10;
            MyTutorialManager.Instance.InitializeAvailables();
            // Connect as a login connection that is not yet authed. The finally block puts back
            // authed and not-login, the state the other tests in the "Player loop" collection
            // expect.
            MyNetManager.Instance.isAuthed = false;
            MyNetManager.Instance.isLoginConnect = true;
            MyNetManager.Instance.Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
            // AcceptSocket blocks when nothing is pending. Waiting for both a pending connection
            // and the client's own connected flag means the accept returns at once and the client
            // has finished its side.
            Pump(() => server.Pending() && MyNetManager.Instance.NetClient.p_IsConnected);
            var stream = new Packets(server.AcceptSocket());

            // Both fights share one connection. 3000 hp / 300 attack against 600 / 40 must report
            // 1 (won), and the swapped line-ups must report 2 (lost).
            Assert.Equal(1, Fight(stream, Team(1, 3000, 300), Team(101, 600, 40)));
            Assert.Equal(2, Fight(stream, Team(1, 600, 40), Team(101, 3000, 300)));
            Assert.Equal(errors, StandIn.Exceptions.Count);
        }
        finally
        {
            server.Stop();
            MyNetManager.Instance.Close();
            MyNetManager.Instance.isAuthed = true;
            MyNetManager.Instance.isLoginConnect = false;
        }
    }

    // One challenge: our line-up (formation Robpit) against the defenders; returns the reported battle_result (1 won, 2 lost).
    static int Fight(Packets server, List<p_hero> ours, List<p_hero> theirs)
    {
        // The client can only field heroes it knows, so ours are loaded into the hero manager and
        // put in the Robpit formation before the challenge names their ids.
        MyHeroManager.Instance.UpdateHeros(ours);
        int[] ids = ours.Select(h => h.id).ToArray();
        MyHeroManager.Instance.SetHeroFormation(BattleType.Robpit, ids);
        MyNetManager.Instance.robpitController.RobpitChallenge(1, 1, ids);

        // The request's contents are not checked; the answer only goes out once the client has
        // actually sent it.
        server.Receive<m_robpit_challenge_tos>(mypacket.PacketType.Robpit_Challenge);
        // A fixed seed keeps the battle's random rolls the same on every run.
        var challenge = new m_robpit_challenge_toc { result = 1, seed = 17, challenge_time = 1 };
        challenge.target_heros.AddRange(theirs);
        server.Send(mypacket.PacketType.Robpit_Challenge, challenge);

        // The answer's defenders start the battle scene. Both the battle type and our side's hero
        // count must match what was sent.
        Pump(() => Application.loadedLevel == (int)SceneDefine.Battle);
        Assert.Equal(BattleType.Robpit, MyBattleManager.Instance.battleType);
        Assert.Equal(ours.Count, MyBattleManager.Instance.leftHeros.Count);
        // The fight runs to its end before the result is reported, so this waits up to 3000 frames
        // instead of the default 600.
        var result = server.Receive<m_robpit_challenge_result_tos>(mypacket.PacketType.Robpit_Challenge_Result, 3000);

        // The server's acceptance sends the client back to the city, and the battle type falls
        // back to Kong there.
        server.Send(mypacket.PacketType.Robpit_Challenge_Result, new m_robpit_challenge_result_toc { result = 1 });
        Pump(() => Application.loadedLevel == (int)SceneDefine.MyHome);
        Assert.Equal(BattleType.Kong, MyBattleManager.Instance.battleType);
        return result.battle_result;
    }

    // Five heroes of the hero table (1001..1005) with the same hp and attack; ids from `first`.
    static List<p_hero> Team(int first, int hp, int att)
    {
        // Ids run from first to first+4. Defenders start at 101 so they never share an id with our
        // 1..5.
        var team = new List<p_hero>();
        for (int i = 0; i < 5; i++)
        {
            HeroConfig config = MyHeroManager.Instance.GetHeroConfig(1001 + i);
            // Defence is a fifth of attack: 300 gives 60 and 40 gives 8. Speeds come from the hero
            // table so turn order follows the real config.
            var hero = new p_hero
            {
                id = first + i, hero_tid = config.id, level = 10, seq = i + 1, hp = hp, phy_att = att, mag_att = att,
                phy_def = att / 5, mag_def = att / 5, hit = 100, dodge = 50, crit = 100, crit_avoid = 50,
                att_speed = config.att_speed, speed = config.speed, hp_recover = 10, energy_recover = 60,
            };
            // Only the config's first two skills are given, and fewer if the config lists fewer.
            foreach (int skill in config.skills.Take(2))
            {
                hero.skills.Add(new p_hero_skill { skill_id = skill });
            }
            team.Add(hero);
        }
        return team;
    }

    // The start as MyLauncher and the loading tasks make it (configs.unity3d is the zip of the config tables), in a city scene
    // holding the scene's UI root.
    static void StartClient()
    {
        string assets = Path.Combine(Src, "Assets");
        StandIn.ResourcesPath = Path.Combine(assets, "Resources");
        StandIn.StreamingAssetsPath = Path.Combine(assets, "StreamingAssets");
        // Scenes are factories keyed by scene index. The city only needs the UI root its panels
        // attach to.
        StandIn.Scenes[(int)SceneDefine.MyHome] = () => new GameObject("UIRoot").AddComponent<UIRoot>();
        StandIn.Scenes[(int)SceneDefine.Battle] = () =>
        {
            foreach (string name in new[] { "BattleUI", "GameFactory", "BattleScene" })
            {
                // Instantiate appends "(Clone)" to the name. Renaming to the prefab's plain name
                // keeps lookups by that name working.
                UnityEngine.Object.Instantiate(Resources.Load("scene/battle/" + name)).name = name;
            }
        };
        // Touching Instance is enough to create the system manager before the other managers
        // start.
        _ = MySystemManager.Instance;
        MyLanguageManager.Instance.InitSysText();
        MyUIManager.Instance.Init();

        var zip = new MemoryStream();
        // leaveOpen keeps the MemoryStream usable. The archive has to be disposed before ToArray
        // so the zip's central directory is written.
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            foreach (string file in Directory.GetFiles(Path.Combine(StandIn.StreamingAssetsPath, "Data", "Android", "configs")))
                archive.CreateEntryFromFile(file, Path.GetFileName(file));
        MyConfigManager.Instance.LoadAllCollection(AssetBundle.CreateFromMemoryImmediate(zip.ToArray()));

        // One frame lets the city scene's factory run and the scene finish loading before the test
        // connects.
        Application.LoadLevel((int)SceneDefine.MyHome);
        StandIn.Frame();
    }

    // The server's side of the socket: frames of a 4-byte header (type, whole length; both UInt16 LE) and a protobuf body.
    sealed class Packets
    {
        readonly Socket _socket;
        readonly List<byte> _buffer = new List<byte>();

        public Packets(Socket socket)
        {
            _socket = socket;
            // Non-blocking, so Next can poll from the pumped loop. It reads only what Available
            // reports and never waits on the socket.
            _socket.Blocking = false;
        }

        /// <summary>
        /// Waits up to `frames` pumped frames for a frame of `type`. Frames of other types that
        /// arrive first are dropped.
        /// </summary>
        public T Receive<T>(mypacket.PacketType type, int frames = 600) where T : new()
        {
            byte[] body = null;
            Pump(() => (body = Next(type)) != null, frames);
            return (T)Serializer.Deserialize(new MemoryStream(body), new T(), typeof(T));
        }

        byte[] Next(mypacket.PacketType type)
        {
            var chunk = new byte[4096];
            while (_socket.Available > 0)
            {
                int n = _socket.Receive(chunk);
                _buffer.AddRange(chunk.Take(n));
            }
            // The length in the header covers the header too. For example, length 10 with a 4-byte
            // header means a 6-byte body, and all 10 bytes are removed.
            while (_buffer.Count >= mypacket.PacketBase.HEADER_SIZE)
            {
                int id = _buffer[0] | _buffer[1] << 8, length = _buffer[2] | _buffer[3] << 8;
                // A frame that has only partly arrived stays buffered for the next poll.
                if (_buffer.Count < length)
                {
                    return null;
                }
                byte[] body = _buffer.Skip(mypacket.PacketBase.HEADER_SIZE).Take(length - mypacket.PacketBase.HEADER_SIZE).ToArray();
                _buffer.RemoveRange(0, length);
                if (id == (int)type)
                {
                    return body;
                }
            }
            return null;
        }

        public void Send(mypacket.PacketType type, object message)
        {
            _socket.Send(Frame(type, message));
        }
    }
}
