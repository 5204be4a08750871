using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Misc.Networking.Rpc;
using Misc.Networking.Rpc.Multiplicators;
using mypacket;
using UnityEngine;
using Xunit;
using static Shared;

// The client's TCP path: MyNetManager.NetClient against a loopback listener that plays the server, writing frames
// (little-endian header: type, total length) in pieces; responses go through the controllers to their models.
[Collection("Player loop")]
public class NetworkTests : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free port, read back from LocalEndpoint.
    /// </summary>
    readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
    readonly MyNetManager _net = MyNetManager.Instance;
    Socket _server;

    public NetworkTests()
    {
        _listener.Start();
        Assert.True(_net.NetClient.Open("127.0.0.1", ((IPEndPoint)_listener.LocalEndpoint).Port));
        // Open has started connecting, so AcceptSocket returns once the client arrives.
        _server = _listener.AcceptSocket();
        // The client's state only changes inside Dispatch, so it is pumped for up to 100 × 10 ms.
        for (int i = 0; i < 100 && !_net.NetClient.p_IsConnected; i++) { Thread.Sleep(10); _net.NetClient.Dispatch(); }
        Assert.True(_net.NetClient.p_IsConnected);
    }

    public void Dispose()
    {
        _net.Close();
        _server.Close();
        _listener.Stop();
    }

    void Write(byte[] bytes, int from, int count)
    {
        _server.Send(bytes, from, count, SocketFlags.None);
        // The pause gives the bytes time to arrive before Dispatch handles what has come in.
        Thread.Sleep(50);
        _net.NetClient.Dispatch();
    }

    // The frames the client sent, read until the line stays quiet.
    List<(int type, byte[] body)> Received()
    {
        var frames = new List<(int, byte[])>();
        // Poll waits 300000 µs = 0.3 s. The loop ends after the first silence that long.
        while (_server.Poll(300000, SelectMode.SelectRead))
        {
            var header = Read(mypacket.PacketBase.HEADER_SIZE);
            // Little-endian ushorts: type at offset 0, then the total length including the header.
            int type = BitConverter.ToUInt16(header, 0), size = BitConverter.ToUInt16(header, 2);
            frames.Add((type, Read(size - mypacket.PacketBase.HEADER_SIZE)));
        }
        return frames;
    }

    byte[] Read(int count)
    {
        var buffer = new byte[count];
        // Receive may return fewer bytes than asked for, so it loops until count is filled.
        for (int n = 0; n < count;) n += _server.Receive(buffer, n, count - n, SocketFlags.None);
        return buffer;
    }

    // A successful account check makes CheckCountModel ask for the player info, so each frame that reached the model
    // shows as one GetPlayerInfo request at the server.
    [Fact]
    public void SplitFrameAndTwoFramesInOneReadEachReachTheirModelOnce()
    {
        _net.isLogin = false;
        var check = Frame(PacketType.CheckAccount, new proto.m_account_check_toc { result = 1 });

        // The first 3 bytes and then 4 more are not a whole frame, so nothing may reach the model
        // yet.
        Write(check, 0, 3);
        Write(check, 3, 4);
        Assert.Empty(Received());
        Write(check, 7, check.Length - 7);
        Assert.Equal(new[] { (int)PacketType.GetPlayerInfo }, Received().Select(f => f.type));

        // Two frames in a single write must give two requests, not one.
        var two = check.Concat(check).ToArray();
        Write(two, 0, two.Length);
        Assert.Equal(new[] { (int)PacketType.GetPlayerInfo, (int)PacketType.GetPlayerInfo }, Received().Select(f => f.type));
    }

    // AuthAccount and CloseChannels wait for their answers; the ACCOUNTAUTH answer reaches AuthAccountModel and clears
    // only the request with its id, so a resend repeats CloseChannels but not the auth request.
    [Fact]
    public void ResponseReachesItsModelAndClearsThePendingRequestWithItsId()
    {
        mySingleton<UserInfo>.Instance.accid = "player-7";
        _net.authcontroller.AuthAccount();
        _net.chatController.CloseChannels();
        var sent = Received();
        Assert.Equal(new[] { (int)PacketType.ACCOUNTAUTH, (int)PacketType.Chat_CloseChannels }, sent.Select(f => f.type));
        var auth = (proto.m_account_auth_tos)_net.serizlizer.Deserialize(new MemoryStream(sent[0].body), new proto.m_account_auth_tos(), typeof(proto.m_account_auth_tos));
        Assert.Equal("player-7", auth.auth_info);

        var answer = Frame(PacketType.ACCOUNTAUTH, new proto.m_account_auth_toc
        {
            result = 1, accid = "player-7", uuid = "u-1", safecode = "sc-42", timestamp = "1700000000", zone_id = 3,
        });
        Write(answer, 0, answer.Length);
        Assert.True(_net.isAuth);
        Assert.Equal("sc-42", mySingleton<UserInfo>.Instance.safecode);
        Assert.Equal(3, mySingleton<UserInfo>.Instance.zoneId);

        // ReconnectSend resends only the requests still pending.
        _net.ReconnectSend();
        var resent = Received().Select(f => f.type).ToList();
        Assert.DoesNotContain((int)PacketType.ACCOUNTAUTH, resent);
        Assert.Single(resent, (int)PacketType.Chat_CloseChannels);

        // An answer with no body still clears its pending request.
        var closed = Frame(PacketType.Chat_CloseChannels, null);
        Write(closed, 0, closed.Length);
        _net.ReconnectSend();
        Assert.DoesNotContain((int)PacketType.Chat_CloseChannels, Received().Select(f => f.type));
    }

    // The server going away raises the flag MyNetManager reads to show the reconnect box.
    [Fact]
    public void LostConnectionAsksForReconnect()
    {
        _server.Close();
        Thread.Sleep(50);
        _net.NetClient.Dispatch();
        Assert.False(_net.NetClient.p_IsConnected);
        Assert.True(_net.NetClient.m_bReConnect);
        // The socket object stays after the loss.
        Assert.NotNull(_net.NetClient.ClientSocket);
    }
}

// HTTP/file loading on the player's frames: a bundle url is fetched once for all its callers; a silent server times out.
[Collection("Player loop")]
public class HttpLoaderTests
{
    [Fact]
    public void BundleIsLoadedOnceForAllCallersAndASilentServerTimesOut()
    {
        string path = Path.Combine(Path.GetTempPath(), "net-test-" + Guid.NewGuid().ToString("N") + ".unity3d");
        using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
        using (var w = new StreamWriter(zip.CreateEntry("version.txt").Open())) w.Write("1.0.2");
        var loader = new BundleLoaderBase { Connector = new HttpConnector { ConcurencyMode = ConcurencyMode.FifoQueued, MaxConcurrentRequests = 1 } };
        int calls = 0;
        AsyncToken token = loader.Load(path, r => calls++);
        // A second Load of a pending path returns the same token instead of starting another
        // fetch.
        Assert.Same(token, loader.Load(path, r => calls++));
        Pump(() => calls == 2, 200, 25);
        Assert.Equal(2, calls);
        Assert.Equal(1f, token.Progress);
        Assert.Equal("1.0.2", ((TextAsset)loader.Get(path).Load("version", typeof(TextAsset))).text);
        // Once loaded, a further Load calls back at once, with no pumping.
        loader.Load(path, r => calls++);
        Assert.Equal(3, calls);
        File.Delete(path);

        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The listener accepts but never answers, so only the 1 s timeout can end the call.
        var connector = new HttpConnector { Timeout = 1f };
        bool timedOut = false, answered = false;
        connector.OnTimeout.Connect(p => timedOut = true);
        connector.Call("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/notice.txt", r => answered = true);
        Pump(() => timedOut, 200, 5);
        listener.Stop();
        Assert.True(timedOut);
        Assert.False(answered);
    }
}
