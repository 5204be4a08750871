// Stand-in for the game server: the listeners (HTTP gateway/notice/CDN, TCP game protocol), client sessions and the
// public API for in-process tests: Server.Start(httpPort, tcpPort, repoRoot) → HttpPort, TcpPort, World, DropClients(), Stop(),
// Push(id, message) to every client, VersionJson (the gateway's version.json; null: the file).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    public sealed class Server
    {
        public int HttpPort { get; private set; }
        public int TcpPort { get; private set; }
        public string Root { get; private set; }
        public World World { get; private set; }
        public string VersionJson;
        TcpListener _http, _tcp;
        volatile bool _stopped;
        internal readonly List<Session> Sessions = new List<Session>();

        public static Server Start(int httpPort, int tcpPort, string repoRoot)
        {
            var s = new Server { Root = Path.GetFullPath(repoRoot) };
            s.World = new World(s, File.ReadAllText(s.Template("seed.json")), s.Android("configs"));
            s._http = new TcpListener(IPAddress.Loopback, httpPort);
            s._tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            s._http.Start(); s._tcp.Start();
            s.HttpPort = ((IPEndPoint)s._http.LocalEndpoint).Port;
            s.TcpPort = ((IPEndPoint)s._tcp.LocalEndpoint).Port;
            Task.Run(() => s.Accept(s._http, c => s.ServeHttp(c)));
            Task.Run(() => s.Accept(s._tcp, c => new Session(s, c).Run()));
            return s;
        }

        public void Stop()
        {
            _stopped = true;
            _http.Stop(); _tcp.Stop();
            DropClients();
        }

        public void DropClients()
        {
            Session[] all;
            lock (Sessions) all = Sessions.ToArray();
            foreach (var s in all) s.Close();
        }

        // A message pushed to every connected client (as a broadcast or GM notice is).
        public void Push(int id, object message)
        {
            Session[] all;
            lock (Sessions) all = Sessions.ToArray();
            foreach (var s in all) s.Send(id, message);
        }

        internal string Template(string name) => Path.Combine(Root, "stubs", "GameServer", name);
        string Android(string name) => Path.Combine(Root, "003_Assets", "src", "Assets", "StreamingAssets", "Data", "Android", name);

        async Task Accept(TcpListener l, Action<TcpClient> serve)
        {
            while (!_stopped)
            {
                TcpClient c;
                try { c = await l.AcceptTcpClientAsync(); } catch { return; }
                _ = Task.Run(() => { try { serve(c); } catch (Exception e) { if (!_stopped) Console.Error.WriteLine("GameServer: " + e.Message); } });
            }
        }

        // ---- HTTP: served by path, whatever host the client named ----
        void ServeHttp(TcpClient c)
        {
            using (c)
            {
                var st = c.GetStream();
                var head = new StringBuilder();
                while (!head.ToString().EndsWith("\r\n\r\n"))
                {
                    int b = st.ReadByte();
                    if (b < 0) return;
                    head.Append((char)b);
                }
                var lines = head.ToString().Split("\r\n");
                var len = lines.Select(l => l.Split(':', 2)).Where(p => p.Length == 2 && p[0].Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                    .Select(p => int.Parse(p[1].Trim())).FirstOrDefault();
                var body = new byte[len];
                for (int read = 0; read < len;) { int n = st.Read(body, read, len - read); if (n <= 0) break; read += n; }
                var path = Uri.UnescapeDataString(lines[0].Split(' ')[1].Split('?')[0]);
                var (code, type, data) = Route(path, Encoding.UTF8.GetString(body));
                var h = Encoding.ASCII.GetBytes($"HTTP/1.1 {code} {(code == 200 ? "OK" : "Not Found")}\r\nContent-Type: {type}\r\nContent-Length: {data.Length}\r\nConnection: close\r\n\r\n");
                st.Write(h); st.Write(data); st.Flush();
            }
        }

        (int, string, byte[]) Route(string path, string body)
        {
            const string bin = "application/octet-stream", txt = "text/plain; charset=utf-8";
            if (path.EndsWith(".pak")) return (200, bin, Zip(new[] { "server.txt", "version.json" }.ToDictionary(n => n, n => Encoding.UTF8.GetBytes(Fill(n == "version.json" && VersionJson != null ? VersionJson : File.ReadAllText(Template(n)))))));
            if (path.StartsWith("/notice/")) return (200, txt, File.ReadAllBytes(Template("notice.txt")));
            if (path.EndsWith(".unity3d"))
            {
                // a bundle is a zip of the files in the folder of its name under StreamingAssets/Data/Android (configs → the config tables)
                var i = path.IndexOf("/res/");
                var name = i >= 0 ? path.Substring(path.IndexOf('/', i + 5) + 1) : path.Substring(path.LastIndexOf('/') + 1);
                var dir = Android(name.Substring(0, name.Length - ".unity3d".Length));
                var files = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
                return (200, bin, Zip(files.ToDictionary(f => Path.GetFileName(f), File.ReadAllBytes)));
            }
            if (path.EndsWith("/login") || path.EndsWith("/register"))
            {
                var acc = body.Split('&').Select(p => p.Split('=')).Where(p => p.Length == 2 && p[0] == "username").Select(p => Uri.UnescapeDataString(p[1])).FirstOrDefault() ?? "guest";
                return (200, txt, Encoding.UTF8.GetBytes($"{{\"result\":1,\"acc\":\"{acc}\",\"t\":\"{World.Now}\",\"sign\":\"{World.Safecode(acc)}\"}}"));
            }
            if (path == "/app") return (200, txt, Encoding.UTF8.GetBytes("app"));
            return (404, txt, Encoding.UTF8.GetBytes("not found"));
        }

        string Fill(string template) => template.Replace("$HTTP", HttpPort.ToString()).Replace("$TCP", TcpPort.ToString());

        static byte[] Zip(Dictionary<string, byte[]> entries)
        {
            var ms = new MemoryStream();
            using (var z = new ZipArchive(ms, ZipArchiveMode.Create, true))
                foreach (var e in entries)
                    using (var s = z.CreateEntry(e.Key).Open()) s.Write(e.Value);
            return ms.ToArray();
        }
    }

    // One client connection; its account (and so its player) is set by ACCOUNTAUTH / CheckAccount.
    sealed class Session
    {
        static readonly ProtoModelSerializerCreator Serializer = new ProtoModelSerializerCreator();
        readonly Server _server;
        readonly TcpClient _client;
        readonly NetworkStream _stream;
        public string Account;
        public PlayerState P;
        public bool ChannelsOpen, NoticesSent;

        public Session(Server server, TcpClient client) { _server = server; _client = client; _stream = client.GetStream(); }

        public void Run()
        {
            lock (_server.Sessions) _server.Sessions.Add(this);
            try
            {
                var head = new byte[4];
                while (ReadFull(head, 4))
                {
                    int type = BitConverter.ToUInt16(head, 0), size = BitConverter.ToUInt16(head, 2);
                    var body = new byte[Math.Max(0, size - 4)];
                    if (!ReadFull(body, body.Length)) break;
                    lock (_server.World) Handlers.Dispatch(new Ctx(_server.World, this, type), body);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally { Close(); }
        }

        bool ReadFull(byte[] buf, int n)
        {
            for (int read = 0; read < n;) { int r = _stream.Read(buf, read, n - read); if (r <= 0) return false; read += r; }
            return true;
        }

        public void Send(int type, object msg)
        {
            var ms = new MemoryStream();
            ms.Write(new byte[4]);
            if (msg != null) Serializer.Serialize(ms, msg);
            var frame = ms.ToArray();
            BitConverter.TryWriteBytes(frame.AsSpan(0, 2), (ushort)type);
            BitConverter.TryWriteBytes(frame.AsSpan(2, 2), (ushort)frame.Length);
            try { lock (_stream) _stream.Write(frame); } catch (Exception) { Close(); }
        }

        public static T Clone<T>(T x) => (T)Serializer.DeepClone(x);

        public static byte[] Body(object msg) { var ms = new MemoryStream(); Serializer.Serialize(ms, msg); return ms.ToArray(); }

        public static T Parse<T>(byte[] body) where T : new() =>
            body.Length == 0 ? new T() : (T)Serializer.Deserialize(new MemoryStream(body), new T(), typeof(T));

        public void Close()
        {
            lock (_server.Sessions) _server.Sessions.Remove(this);
            try { _client.Close(); } catch { }
        }
    }
}
