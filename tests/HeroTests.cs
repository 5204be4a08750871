using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Xunit;
using static Shared;

// The hero jobs from the main menu's heroes button (issue 16): the roster and a hero's details, summoning, levelling,
// stars, skills, equipment and the handbook, each through its panels, the server stand-in's state and the screen.
public class HeroTests
{
    const string Layer = "GameUI2/UILayer_2/";
    const string Heroes = Layer + "ui_Heroes(Clone)/";
    const string Detail = Layer + "ui_HeroDetail(Clone)/";

    static JsonNode Config(string table, string list, int id) =>
        JsonNode.Parse(File.ReadAllText(Path.Combine(Src, "Assets", "StreamingAssets", "Data", "Android", "configs", table + ".json")))[list]
            .AsArray().First(r => (int)r["id"] == id);

    static string HeroName(int tid) => Config("hero", "heros", tid)["name"].ToString();

    static void OpenHeroes(HostProcess host)
    {
        host.Run("click UIMain/Menu/MainButton");
        host.Run("click UIMain/Menu/Buttons/btn_heroes");
        host.Run("wait " + Heroes + "Details/Text_HeroName");
    }

    // The list item whose HeroName is the hero's (a grid reuses its items in another order than the heroes').
    static string Item(HostProcess host, int tid)
    {
        string end = "/HeroName = " + HeroName(tid);
        var line = host.Run("screen").First(l => l.StartsWith("  " + Heroes + "List/") && l.EndsWith(end));
        return line.Substring(2, line.Length - 2 - end.Length);
    }

    // Waits (on the test's side) until the server's state holds.
    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++) Thread.Sleep(50);
        Assert.True(done());
    }

    // Polls the screen until it holds; returns it.
    static List<string> Screen(HostProcess host, Func<List<string>, bool> done)
    {
        var screen = host.Run("screen");
        for (int i = 0; i < 100 && !done(screen); i++) { Thread.Sleep(50); screen = host.Run("screen"); }
        Assert.True(done(screen), string.Join("\n", screen));
        return screen;
    }

    [Fact]
    public void HeroesButtonListsTheHeroesAndAnOwnedHeroOpensItsDetailsAndHandbook()
    {
        InCity("heroes", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenHeroes(host);
            var screen = host.Run("screen");
            foreach (var h in ps.heroes)
                Assert.Contains(screen, l => l.StartsWith("  " + Heroes + "List/Collected/") && l.EndsWith("/HeroName = " + HeroName(h.hero_tid)));
            // the unowned: 1004 (enough stones to summon) with the owned, 1005 (none) apart, with their stones
            Assert.Contains(screen, l => l.StartsWith("  " + Heroes + "List/Collected/") && l.EndsWith("/HeroName = " + HeroName(1004)));
            Assert.Contains("  " + Item(host, 1004) + "/FragmentProgress/FragmentCount = 15/10", screen);
            Assert.Contains(screen, l => l.StartsWith("  " + Heroes + "List/Uncollected/") && l.EndsWith("/HeroName = " + HeroName(1005)));

            // the strongest hero is selected; its attributes come from its data and the attribute table
            var first = ps.heroes.OrderByDescending(h => h.battle_force).First();
            Assert.Contains("  " + Heroes + "Details/Text_HeroName = " + HeroName(first.hero_tid), screen);
            host.Run("click " + Heroes + "Tabs/Property");
            screen = Screen(host, s => s.Any(l => l.Contains("Property/Property_Content = ")));
            Assert.Contains(screen, l => l.StartsWith("  " + Heroes + "Property/Property_Content = ") && l.Contains(first.hp.ToString()));

            // an owned hero: its details pop-up with its level, exp and skills, then its handbook page
            var hero = ps.heroes.First(h => h.hero_tid == 1002);
            host.Run("click " + Item(host, 1002));
            host.Run("wait " + Detail + "Main/Text_HeroName");
            screen = host.Run("screen");
            Assert.Contains("  " + Detail + "Main/Text_HeroName = " + HeroName(1002), screen);
            Assert.Contains("  " + Detail + "Main/Text_Level = " + hero.level, screen);
            Assert.Contains("  " + Detail + "Main/Text_Exp = " + hero.exp + "/" + hero.exp_max, screen);
            Assert.Contains(screen, l => l.StartsWith("  " + Detail + "Skill/Content/") && l.EndsWith("/Name = " + Config("skill", "skills", 3010)["name"]));
            host.Run("click " + Detail + "Main/Btn_Handbook");
            host.Run("wait " + Config("hero", "heros", 1002)["desc"]);
            Assert.Contains(host.Run("screen"), l => l.EndsWith("ui_Handbook_Hero(Clone)/Container/Detail/HeroName = " + HeroName(1002)));
        });
    }

    [Fact]
    public void AHeroWithEnoughStonesIsSummonedThroughItsCard()
    {
        InCity("summon", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenHeroes(host);
            host.Run("click " + Item(host, 1004));
            host.Run("wait ui_Static(Clone)/MessageBox/ButtonOk");
            Assert.Contains("  ui_Static(Clone)/MessageBox/Content = " + string.Format(Text("hero_summon_tint"), 10, HeroName(1004)), host.Run("screen"));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");

            // the stones become the card (compose), the card panel uses it (the hero on the server), its button closes it
            Until(() => ps.heroes.Any(h => h.hero_tid == 1004));
            Assert.Equal(5, ps.goods.Single(g => g.goods_tid == 6004).num);
            Assert.DoesNotContain(ps.goods, g => g.goods_tid == 7004);
            const string button = "ui_CardAcquired(Clone)/HeroContainer/Button";
            var line = Screen(host, s => s.Any(l => l.StartsWith("  button ") && l.EndsWith(button))).First(l => l.StartsWith("  button ") && l.EndsWith(button));
            string panel = line.Substring("  button ".Length, line.Length - "  button ".Length - "/HeroContainer/Button".Length);
            host.Run("click " + panel + "/HeroContainer/Button");
            host.Run("wait !" + panel);
            Screen(host, s => s.Contains("  " + Item(host, 1004) + "/HeroLevel = 1"));
        });
    }
}
