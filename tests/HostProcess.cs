using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

// The Host (Host.dll, built next to the tests) as a player's device: a fresh process from scene 0, driven by its typed
// commands (further Host options, e.g. "--data", DIR, may follow the account). Run sends one command and returns the lines
// it printed before "ok"; "error: ..." fails the test. Logged looks for a text in the game's log; Exited waits for the end.
sealed class HostProcess : IDisposable
{
    readonly Process _p;
    readonly List<string> _log = new List<string>();
    public readonly List<string> Exceptions = new List<string>();

    public HostProcess(int httpPort, string account, params string[] options)
    {
        var start = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
        };
        foreach (var a in new[] { Path.Combine(AppContext.BaseDirectory, "Host.dll"), "--http", "127.0.0.1:" + httpPort, "--account", account }.Concat(options))
            start.ArgumentList.Add(a);
        _p = Process.Start(start);
        // ErrorDataReceived fires on a pool thread while tests read _log, so every access takes
        // the lock; a null Data marks the end of the stream and is not stored.
        _p.ErrorDataReceived += (s, e) => { lock (_log) if (e.Data != null) _log.Add(e.Data); };
        _p.BeginErrorReadLine();
    }

    public List<string> Run(string command, int seconds = 60)
    {
        _p.StandardInput.WriteLine(command);
        _p.StandardInput.Flush();
        var lines = new List<string>();
        while (true)
        {
            var read = _p.StandardOutput.ReadLineAsync();
            // The wait is bounded so a hung Host fails the test instead of blocking it. A null
            // line means stdout closed, which usually means the process ended, and is reported the
            // same way.
            if (!read.Wait(TimeSpan.FromSeconds(seconds)) || read.Result == null)
                throw new TimeoutException(command + ": no answer\n" + string.Join("\n", lines.Concat(Log())));
            string line = read.Result;
            if (line == "ok") return lines;
            if (line.StartsWith("error:")) throw new InvalidOperationException(command + ": " + line + "\n" + string.Join("\n", lines.Concat(Log())));
            // "exception:" lines are kept out of the returned output and collected for the
            // callers' Assert.Empty(host.Exceptions).
            if (line.StartsWith("exception:")) Exceptions.Add(line); else lines.Add(line);
        }
    }

    public bool Logged(string text) { lock (_log) return _log.Any(l => l.Contains(text)); }

    public bool Exited(int ms) => _p.WaitForExit(ms);

    /// <summary>
    /// A copy of the last 30 stderr lines, taken under the lock, is appended to failure messages.
    /// </summary>
    IEnumerable<string> Log() { lock (_log) return _log.TakeLast(30).ToList(); }

    public void Dispose()
    {
        // The pipe may already be closed if the Host has exited, for example after the exit
        // button.
        try { _p.StandardInput.WriteLine("quit"); _p.StandardInput.Flush(); } catch (IOException) { }
        // After 5 s the whole process tree is killed so a stuck Host cannot outlive the test.
        if (!_p.WaitForExit(5000)) _p.Kill(true);
        _p.Dispose();
    }
}
