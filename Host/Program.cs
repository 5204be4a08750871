// The start: plays the Unity player's part. Registers each scene's root objects (what the scene file would hold), sets
// the engine stand-in's settings, loads scene 0 (MyLauncher) and runs the frames in real time. A player's touch and
// screen are typed commands on stdin (one per line; each answers its output, then "ok" or "error: ..."):
//   click PATH          tap the button at PATH (tk2dUIItem.SimulateClick, inside a press and release through Input)
//   hold PATH SECONDS   press the button at PATH, keep it pressed for SECONDS of frames, then release it
//   type PATH TEXT      type TEXT into the text input at PATH
//   screen              the open panels: "panel PATH", then "  PATH = text" and "  button PATH" lines
//   wait PATH|TEXT [s]  run frames until an active object PATH exists or a visible text contains TEXT (default 30 s);
//   wait !PATH|TEXT [s] until neither is there
//   sprite PATH         the name of the sprite shown at PATH: "sprite NAME"
//   tap                 a touch pressed and released off any button, at the screen's middle
//   drag X1 X2          a touch pressed at screen x X1, moved to X2 over a few frames and released; answers the city
//                       camera's x (MainCameraControl) once it has settled: "camera X"
//   quit                (the program also ends when the game calls Application.Quit)
// PATH is the object's names from its root, joined by '/'; "name#2" is the third sibling of that name.
// Options: --serve (start the game-server stand-in here), --http HOST:PORT (its HTTP side), --account NAME, --data DIR.
// The game's own log goes to stderr; stdout carries only the answers and "exception: ..." lines.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// All game code runs on the main thread inside Step. The reader thread only queues stdin lines.
/// </summary>
static class Program
{
    static readonly ConcurrentQueue<string> Commands = new ConcurrentQueue<string>();
    static readonly Stopwatch Clock = Stopwatch.StartNew();
    static TextWriter Out;
    static double _last;
    static int _reported;

    static int Main(string[] args)
    {
        string http = null, account = null, data = null;
        bool serve = false;
        for (int i = 0; i < args.Length; i++)
        {
            // An unknown option, or an option missing its value, prints the usage and exits with
            // 2.
            if (args[i] == "--serve") serve = true;
            else if (i + 1 < args.Length && args[i] == "--http") http = args[++i];
            else if (i + 1 < args.Length && args[i] == "--account") account = args[++i];
            else if (i + 1 < args.Length && args[i] == "--data") data = args[++i];
            else { Console.Error.WriteLine("usage: Host [--serve] [--http HOST:PORT] [--account NAME] [--data DIR]"); return 2; }
        }
        // Stdout is captured into Out before Console.Out is pointed at stderr. Console writes by
        // the game therefore never mix with the answers.
        Out = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
        Console.SetOut(Console.Error);
        string root = GameServer.Program.FindRoot();
        GameServer.Server server = null;
        if (serve)
        {
            // With --serve, any --http given is replaced by the address of the server started
            // here.
            server = GameServer.Server.Start(0, 0, root);
            http = "127.0.0.1:" + server.HttpPort;
            Out.WriteLine("server http=" + http + " tcp=127.0.0.1:" + server.TcpPort);
        }
        string temp = Configure(root, http, account, data);
        RegisterScenes();
        Application.LoadLevel((int)SceneDefine.Login);

        // When stdin ends, "quit" is queued, so closing the input ends the run.
        new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null) Commands.Enqueue(line);
            Commands.Enqueue("quit");
        }) { IsBackground = true }.Start();

        // At most one command is taken per frame, and frames keep running between commands. hold,
        // wait, tap and drag step frames themselves.
        for (bool quit = false; !quit && !StandIn.QuitRequested;)
        {
            Step();
            if (Commands.TryDequeue(out var line) && line.Trim().Length > 0) quit = Run(line.Trim());
        }
        server?.Stop();
        // The temp folder holds the bundles and, without --data, the persistent folder. A --data
        // folder lies outside it and is kept.
        try { Directory.Delete(temp, true); } catch (IOException) { }
        return 0;
    }

    // Unity's settings for a run here: the project's Resources, a fresh persistent folder, streaming assets as the build
    // packs them (each folder of files under Data/Android, e.g. configs, as a bundle: <folder>.unity3d, a zip of its files),
    // every host the game names mapped to the server stand-in.
    static string Configure(string root, string http, string account, string data)
    {
        string assets = Path.Combine(root, "003_Assets", "src", "Assets");
        string temp = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N"));
        StandIn.ResourcesPath = Path.Combine(assets, "Resources");
        StandIn.PersistentDataPath = data ?? Path.Combine(temp, "persistent");
        StandIn.StreamingAssetsPath = Path.Combine(temp, "streaming");
        Directory.CreateDirectory(StandIn.PersistentDataPath);
        string android = Path.Combine(assets, "StreamingAssets", "Data", "Android");
        // Only folders with files directly in them become bundles, each at its own relative path.
        // Android/a/b with files gives Data/Android/a/b.unity3d.
        foreach (var dir in Directory.GetDirectories(android, "*", SearchOption.AllDirectories).Where(d => Directory.GetFiles(d).Length > 0))
        {
            string bundle = Path.Combine(StandIn.StreamingAssetsPath, "Data", "Android", Path.GetRelativePath(android, dir) + ".unity3d");
            Directory.CreateDirectory(Path.GetDirectoryName(bundle));
            ZipFile.CreateFromDirectory(dir, bundle);
        }
        if (http != null)
        {
            StandIn.HostRedirect = http;
            JLEventListener.ServerUrl = "http://" + http + "/gateway.pak";
        }
        if (account != null) JLEventListener.Account = account;
        return temp;
    }

    // The scenes' root objects: 0 launcher and login, 1 transition, 2 main city, 3 battle.
    static void RegisterScenes()
    {
        StandIn.Scenes[(int)SceneDefine.Login] = () =>
        {
            new GameObject("Launcher").AddComponent<MyLauncher>();
            new GameObject("UIRoot").AddComponent<UIRoot>();
            Scene("scene/login/Login");
        };
        StandIn.Scenes[1] = () =>
        {
            new GameObject("UIRoot").AddComponent<UIRoot>();
            new GameObject("LoadingScene").AddComponent<LoadingScene>();
        };
        StandIn.Scenes[(int)SceneDefine.MyHome] = () =>
        {
            new GameObject("UIRoot").AddComponent<UIRoot>();
            Scene("scene/city/UIMain");
            Scene("scene/city/City");
        };
        StandIn.Scenes[(int)SceneDefine.Battle] = () =>
        {
            Scene("scene/battle/BattleUI");
            Scene("scene/battle/GameFactory");
            Scene("scene/battle/BattleScene");
            // one scene file: the HUD's next-wave button (the tutorial's target) is the battle's NextBattle, and its pause
            // button's target is the battle's GlobalPause (it opens the menu, whose Resume goes on)
            var hud = GameObject.Find("BattleUI/Hud").GetComponent<UIBattle>();
            var battle = GameObject.Find("BattleScene").GetComponent<BattleSceneObject>();
            // The HUD's own button is destroyed before the field is pointed at the battle's
            // NextBattle.
            Object.Destroy(hud.ButtonNextWave.gameObject);
            hud.ButtonNextWave = battle.NextBattle.GetComponent<tk2dUIItem>();
            hud.ButtonPause.sendMessageTarget = battle.gameObject;
            hud.ButtonPause.SendMessageOnClickMethodName = "GlobalPause";
        };
    }

    /// <summary>
    /// Renamed to the prefab's file name ("scene/city/UIMain" → "UIMain"), so paths such as
    /// "BattleUI/Hud" match the name instead of the instance's clone name.
    /// </summary>
    static void Scene(string prefab) => Object.Instantiate(Resources.Load(prefab)).name = Path.GetFileName(prefab);

    // One frame with the real time elapsed (at most 1/3 s, as Unity's maximum delta time), about 200 a second, or as many
    // as Application.targetFrameRate once the game sets it (the launcher: 60), as the Unity player keeps to it.
    static void Step()
    {
        double now = Clock.Elapsed.TotalSeconds;
        // After a 2-second stall the frame still gets only 0.333 s.
        float dt = (float)Math.Min(now - _last, 1.0 / 3);
        _last = now;
        StandIn.Frame(dt);
        // _reported counts the exceptions already written, so each one is printed once.
        for (; _reported < StandIn.Exceptions.Count; _reported++)
        {
            Out.WriteLine("exception: " + Describe(StandIn.Exceptions[_reported]));
        }
        int rate = Application.targetFrameRate;
        // Sleeps for the rest of the frame's share, never under 4 ms. At 60 with a 5 ms frame that
        // is 16.7 − 5 → 11 ms; with no target rate it is 4 ms.
        Thread.Sleep(rate > 0 ? Math.Max(4, (int)(1000.0 / rate - (Clock.Elapsed.TotalSeconds - now) * 1000)) : 4);
    }

    static string Describe(Exception e) =>
        e.GetType().Name + ": " + e.Message.Replace("\n", " ") + " " + e.StackTrace?.Split('\n')[0].Trim();

    static bool Run(string line)
    {
        // Splits only at the first space, so the argument (the text for type) may contain spaces.
        var parts = line.Split(' ', 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        try
        {
            switch (parts[0])
            {
                // quit writes its own "ok" and returns true; every other success falls through to
                // the shared "ok" below.
                case "quit": Out.WriteLine("ok"); return true;
                case "screen": Screen(); break;
                case "click":
                {
                    var item = Find(arg)?.GetComponent<tk2dUIItem>();
                    if (item == null) { Out.WriteLine("error: no active button " + arg); return false; }
                    // the touch is also a press and a release through Input (the city camera sees it); it clicks the button that
                    // is at the path when it lands (one that went meanwhile, such as a map replaced by its copy, has its place taken)
                    Touch(() => (Find(arg)?.GetComponent<tk2dUIItem>() ?? item).SimulateClick());
                    break;
                }
                case "hold":
                {
                    // SECONDS is what follows the last space, so PATH itself may contain spaces. A
                    // bad number throws and is answered by the catch below.
                    int sp = arg.LastIndexOf(' ');
                    var item = sp > 0 ? Find(arg.Substring(0, sp))?.GetComponent<tk2dUIItem>() : null;
                    if (item == null || !item.SimulatePress()) { Out.WriteLine("error: no active button " + arg); return false; }
                    var until = Clock.Elapsed.TotalSeconds + double.Parse(arg.Substring(sp + 1), System.Globalization.CultureInfo.InvariantCulture);
                    while (Clock.Elapsed.TotalSeconds < until) Step();
                    item.SimulateRelease();
                    break;
                }
                case "type":
                {
                    var p = arg.Split(' ', 2);
                    var input = Find(p[0])?.GetComponent<tk2dUITextInputEx>();
                    if (input == null) { Out.WriteLine("error: no active text input " + p[0]); return false; }
                    input.Text = p.Length > 1 ? p[1] : "";
                    // The change handlers are invoked once, with the whole text.
                    input.OnTextChange?.Invoke(input);
                    break;
                }
                case "wait":
                {
                    int sp = arg.LastIndexOf(' ');
                    double seconds = 30;
                    // A trailing number is always taken as the timeout: "wait score 5" waits up to
                    // 5 s for "score".
                    if (sp > 0 && double.TryParse(arg.Substring(sp + 1), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var s)) { seconds = s; arg = arg.Substring(0, sp); }
                    var until = Clock.Elapsed.TotalSeconds + seconds;
                    bool absent = arg.StartsWith("!");
                    if (absent) arg = arg.Substring(1);
                    // The argument is tried both as a path and as text. Text is searched in every
                    // active object, including those inside nested panels.
                    while ((Find(arg) != null || Texts(StandIn.Roots.SelectMany(r => Tree(r, true))).Any(t => t.text.Contains(arg))) == absent)
                    {
                        // A condition that already holds answers at once, without running a frame.
                        if (Clock.Elapsed.TotalSeconds > until) { Out.WriteLine("error: timeout"); return false; }
                        Step();
                    }
                    break;
                }
                case "sprite":
                {
                    var sprite = Find(arg)?.GetComponent<tk2dBaseSprite>();
                    if (sprite == null) { Out.WriteLine("error: no active sprite " + arg); return false; }
                    Out.WriteLine("sprite " + sprite.CurrentSprite.name);
                    break;
                }
                case "tap":
                    Touch(null);
                    break;
                case "drag":
                {
                    var x = arg.Split(' ');
                    // Invariant culture, so "1.5" parses the same on any machine locale.
                    if (x.Length != 2 || !float.TryParse(x[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var x1) || !float.TryParse(x[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var x2)) { Out.WriteLine("error: drag X1 X2"); return false; }
                    if (MainCameraControl.Instance == null) { Out.WriteLine("error: no city camera"); return false; }
                    Drag(x1, x2);
                    break;
                }
                default: Out.WriteLine("error: unknown command " + parts[0]); return false;
            }
            Out.WriteLine("ok");
        }
        catch (Exception e)
        {
            // A failure writes both an "exception:" line and an "error:" line. It returns false,
            // so the run goes on.
            Out.WriteLine("exception: " + Describe(e));
            Out.WriteLine("error: " + e.Message.Replace("\n", " "));
        }
        return false;
    }

    // A touch at the screen's middle: a press, a frame held, `during` (a button's click) and a release, a frame each.
    static void Touch(Action during)
    {
        Input.Press(new Vector3(480, 320, 0));
        Step();
        Step();
        during?.Invoke();
        Input.Release();
        Step();
    }

    // A press at x1 (mid-height), ten moves to x2 and a release, a frame each; then frames until the camera stands still.
    static void Drag(float x1, float x2)
    {
        const float y = 320;
        Input.Press(new Vector3(x1, y, 0));
        Step();
        for (int i = 1; i <= 10; i++)
        {
            // i starts at 1, so the first move is already a tenth of the way: 100 to 300 gives
            // 120, 140, ... 300.
            Input.Move(new Vector3(x1 + (x2 - x1) * i / 10, y, 0));
            Step();
        }
        Input.Release();
        Step();
        var camera = MainCameraControl.Instance.transform;
        float last = float.NaN;
        // Samples x every 10 frames until two samples match or 5 s pass. NaN equals nothing, so at
        // least one round always runs.
        for (var until = Clock.Elapsed.TotalSeconds + 5; Clock.Elapsed.TotalSeconds < until && camera.localPosition.x != last;)
        {
            last = camera.localPosition.x;
            for (int i = 0; i < 10; i++) Step();
        }
        Out.WriteLine("camera " + camera.localPosition.x.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    // ---- what a player sees ----
    static bool IsPanel(GameObject g) =>
        g.transform.parent == null || g.GetComponent<UIBase>() != null || g.GetComponent<AbstractUIBase>() != null || g.GetComponent<IUIMain>() != null;

    static void Screen()
    {
        foreach (var panel in StandIn.Roots.SelectMany(r => Tree(r, true)).Where(IsPanel))
        {
            var own = Tree(panel, false).ToList();
            var texts = Texts(own).ToList();
            var buttons = own.Where(g => g.GetComponent<tk2dUIItem>() != null).ToList();
            // A panel with no text or buttons of its own is left out. Nested panels get their own
            // entry.
            if (texts.Count == 0 && buttons.Count == 0) continue;
            Out.WriteLine("panel " + PathOf(panel));
            foreach (var t in texts) Out.WriteLine("  " + PathOf(t.go) + " = " + t.text.Replace("\n", "\\n"));
            foreach (var b in buttons) Out.WriteLine("  button " + PathOf(b));
        }
    }

    // The active objects under g; all of them, or (own) without those of nested panels.
    static IEnumerable<GameObject> Tree(GameObject g, bool all)
    {
        // An inactive object hides its whole subtree.
        if (!g.activeInHierarchy) yield break;
        yield return g;
        foreach (Transform c in g.transform)
            if (all || !IsPanel(c.gameObject))
                foreach (var d in Tree(c.gameObject, all)) yield return d;
    }

    static IEnumerable<(GameObject go, string text)> Texts(IEnumerable<GameObject> objects)
    {
        foreach (var g in objects)
        {
            // A TextMesh counts whenever it has text. A tk2dTextMesh counts only while enabled.
            // Empty strings are skipped.
            var text = g.GetComponent<TextMesh>()?.text ?? (g.GetComponent<tk2dTextMesh>() is tk2dTextMesh t && t.enabled ? t.text : null);
            if (!string.IsNullOrEmpty(text)) yield return (g, text);
        }
    }

    static string PathOf(GameObject g)
    {
        var parent = g.transform.parent;
        var siblings = parent == null ? StandIn.Roots : Children(parent);
        // n counts earlier siblings with the same name, so the third "Item" becomes "Item#2" and
        // the first has no suffix. This matches Skip(n) in Find.
        int n = siblings.TakeWhile(s => s != g).Count(s => s.name == g.name);
        string name = n == 0 ? g.name : g.name + "#" + n;
        return parent == null ? name : PathOf(parent.gameObject) + "/" + name;
    }

    static GameObject[] Children(Transform t) => Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).gameObject).ToArray();

    // The active object at a path, or null.
    static GameObject Find(string path)
    {
        GameObject[] level = StandIn.Roots;
        GameObject found = null;
        foreach (var part in path.Split('/'))
        {
            int hash = part.LastIndexOf('#');
            string name = part;
            // A '#' at the start, or one followed by a non-number, stays part of the name.
            if (hash > 0 && int.TryParse(part.Substring(hash + 1), out var n)) name = part.Substring(0, hash); else n = 0;
            found = level.Where(g => g.name == name).Skip(n).FirstOrDefault();
            if (found == null) return null;
            level = Children(found.transform);
        }
        // Objects along the path are matched whether active or not. Only the last one is checked,
        // and activeInHierarchy covers its ancestors too.
        return found != null && found.activeInHierarchy ? found : null;
    }
}
