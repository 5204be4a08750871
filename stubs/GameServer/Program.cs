// Stand-in for the game server: the command line. dotnet run --project stubs/GameServer -- [--http PORT] [--tcp PORT] [--root DIR]
// (PORT 0 picks a free port; the ports actually bound are printed on the ready line).
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int http = 5123, tcp = 5124;
            string root = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--http") http = int.Parse(args[i + 1]);
                else if (args[i] == "--tcp") tcp = int.Parse(args[i + 1]);
                else if (args[i] == "--root") root = args[i + 1];
            }
            var server = Server.Start(http, tcp, root ?? FindRoot());
            Console.WriteLine($"GameServer http=127.0.0.1:{server.HttpPort} tcp=127.0.0.1:{server.TcpPort}");
            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            quit.WaitOne();
            server.Stop();
        }

        // The repository root: the nearest folder holding Game.sln above the working folder, else above the program's own.
        public static string FindRoot()
        {
            foreach (var dir in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "Game.sln"))) return d.FullName;
            return null;
        }
    }
}
