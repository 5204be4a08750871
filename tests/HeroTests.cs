using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Xunit;
using static Shared;

// The hero jobs from the main menu's heroes button: the roster and a hero's details, summoning, levelling,
// stars, skills, equipment and the handbook, each through its panels, the server stand-in's state and the screen.
public class HeroTests
{
    const string Layer = "GameUI2/UILayer_2/";
    const string Heroes = Layer + "ui_Heroes(Clone)/";

    /// <summary>
    /// First throws when the id is missing from the table, so a wrong id fails the test at once.
    /// </summary>
    static JsonNode Config(string table, string list, int id) =>
        Table(table)[list]
            .AsArray().First(r => (int)r["id"] == id);

    static string HeroName(int tid) => Config("hero", "heros", tid)["name"].ToString();

    static void OpenHeroes(HostProcess host)
    {
        host.Run("click UIMain/Menu/MainButton");
        host.Run("click UIMain/Menu/Buttons/btn_heroes");
        host.Run("wait " + Heroes + "Details/Text_HeroName");
    }

    // The list item showing the hero's head, and the text `shows` if given (a grid reuses its items in another order than
    // the heroes', and lays them out again as the list changes).
    static string Item(HostProcess host, int tid, string shows = null)
    {
        // Polls the screen every 50 ms for up to 60 s. The deadline is checked only after a
        // search, so one last search runs even when the time is already up. The failure message
        // dumps the whole screen.
        for (var end = DateTime.UtcNow.AddSeconds(60); ; Thread.Sleep(50))
        {
            var screen = host.Run("screen");
            // Items are matched by the sprite on their HeroIcon and never by position, because the
            // grid reuses and reorders its items. `shows` must be a whole "child = text" line
            // under the item, since it is compared as an exact screen line.
            var item = screen.Where(l => l.StartsWith("  button " + Heroes + "List/") && l.Contains("/ui_HeroListItem(Clone)")).Select(l => l.Substring("  button ".Length))
                .FirstOrDefault(p => (shows == null || screen.Contains("  " + p + "/" + shows)) && host.Run("sprite " + p + "/HeroIcon")[0] == "sprite " + tid);
            if (item != null) return item;
            Assert.True(DateTime.UtcNow < end, "no list item shows hero " + tid + " " + shows + "\n" + string.Join("\n", screen));
        }
    }

    // Taps the hero in the list and waits until the panel's details show it.
    static void Select(HostProcess host, int tid)
    {
        host.Run("click " + Item(host, tid));
        ScreenWhen(host, s => s.Contains("  " + Heroes + "Details/Text_HeroName = " + HeroName(tid)));
    }

    [Fact]
    public void HeroesButtonListsTheHeroesAndATappedHeroShowsItsDetailsAndHandbook()
    {
        InCity("heroes", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenHeroes(host);
            foreach (var h in ps.heroes)
                Assert.Contains("/List/Collected/", Item(host, h.hero_tid));
            // the unowned: 1004 (enough stones to summon) with the owned, 1005 (none) apart, with their stones
            Assert.Contains("/List/Collected/", Item(host, 1004, "FragmentCount = 15/10"));
            Assert.Contains("/List/Uncollected/", Item(host, 1005));

            // the strongest hero is selected; its attributes come from its data and the attribute table
            var first = ps.heroes.OrderByDescending(h => h.battle_force).First();
            var screen = host.Run("screen");
            Assert.Contains("  " + Heroes + "Details/Text_HeroName = " + HeroName(first.hero_tid), screen);
            host.Run("click " + Heroes + "Tabs/Property");
            screen = ScreenWhen(host, s => s.Any(l => l.Contains("Property/Property_Content = ")));
            Assert.Contains(screen, l => l.StartsWith("  " + Heroes + "Property/Property_Content = ") && l.Contains(first.hp.ToString()));

            // a tapped owned hero (back on the list): the panel's details and property page show it, then its handbook page
            foreach (var hero in new[] { 1003, 1002 }.Select(tid => ps.heroes.First(h => h.hero_tid == tid)))
            {
                // Back returns to the list before the next hero is tapped.
                host.Run("click UIMain/btn_back");
                Select(host, hero.hero_tid);
                screen = host.Run("screen");
                Assert.Contains("  " + Heroes + "Details/Text_Level = " + hero.level, screen);
                Assert.Contains("  " + Heroes + "Details/Text_Exp = " + hero.exp + "/" + hero.exp_max, screen);
                host.Run("click " + Heroes + "Tabs/Property");
                ScreenWhen(host, s => s.Any(l => l.StartsWith("  " + Heroes + "Property/Property_Content = ") && l.Contains(hero.hp.ToString())));
            }
            host.Run("click " + Heroes + "Details/Btn_Handbook");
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
            host.Run("click " + Item(host, 1004, "FragmentCount = 15/10"));
            host.Run("wait ui_Static(Clone)/MessageBox/ButtonOk");
            Assert.Contains("  ui_Static(Clone)/MessageBox/Content = " + string.Format(Text("hero_summon_tint"), 10, HeroName(1004)), host.Run("screen"));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");

            // the stones become the card (compose), the card panel uses it (the hero on the server), its button closes it
            const string button = "ui_CardAcquired(Clone)/HeroContainer/Button";
            var line = ScreenWhen(host, s => s.Any(l => l.StartsWith("  button ") && l.EndsWith(button))).First(l => l.StartsWith("  button ") && l.EndsWith(button));
            Until(() => ps.heroes.Any(h => h.hero_tid == 1004));
            // 15 stones minus the 10 spent leaves 5.
            Assert.Equal(5, ps.goods.Single(g => g.goods_tid == 6004).num);
            Assert.DoesNotContain(ps.goods, g => g.goods_tid == 7004);
            // Cuts the indent prefix and the "/HeroContainer/Button" suffix off the button line to
            // get the panel's path. For example, "  button
            // X/ui_CardAcquired(Clone)/HeroContainer/Button" gives "X/ui_CardAcquired(Clone)".
            string panel = line.Substring("  button ".Length, line.Length - "  button ".Length - "/HeroContainer/Button".Length);
            host.Run("click " + panel + "/HeroContainer/Button");
            // "wait !" waits until the path is gone from the screen.
            host.Run("wait !" + panel);
            Item(host, 1004, "HeroLevel = 1");

            // too few stones: the hero's handbook page
            host.Run("click " + Item(host, 1005));
            host.Run("wait " + Config("hero", "heros", 1005)["desc"]);
            Assert.Contains(host.Run("screen"), l => l.EndsWith("ui_Handbook_Hero(Clone)/Container/Detail/HeroName = " + HeroName(1005)));
        });
    }

    // The path of the object whose screen line ends with "/" + child + " = " + text, under prefix.
    static string Find(List<string> screen, string prefix, string child, string text)
    {
        string end = "/" + child + " = " + text;
        var line = screen.First(l => l.StartsWith("  " + prefix) && l.EndsWith(end));
        // Drops the two-space indent and the matched end. For example, "  A/B/Name = Sword" with
        // child "Name" and text "Sword" gives "A/B". First throws when no line matches, so a
        // missing object fails the test here.
        return line.Substring(2, line.Length - 2 - end.Length);
    }

    [Fact]
    public void TheLevelUpTabFeedsExpItemsToTheHeroUntilTheHeroLevelCapAndAnOpenedSkillShowsAfterwards()
    {
        InCity("levelup", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            // from the backpack: an EXP item's use button opens the heroes panel
            const string bag = Layer + "ui_Backpack(Clone)/";
            var potion = Config("goods", "goods", 2001)["name"].ToString();
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_backpack");
            host.Run("click " + bag + "Tabs/Consumable");
            // Waits until the consumable tab lists one button for each consumable the player
            // holds. The order of these buttons is not relied on, so each one is tapped until the
            // potion shows.
            var items = ScreenWhen(host, s => s.Count(l => l.StartsWith("  button " + bag + "Goods/")) == ps.goods.Count(g => (int)Config("goods", "goods", g.goods_tid)["type"] == (int)GoodsType.Consumable))
                .Where(l => l.StartsWith("  button " + bag + "Goods/")).Select(l => l.Substring("  button ".Length)).ToList();
            foreach (var item in items)
            {
                host.Run("click " + item);
                if (ScreenWhen(host, s => s.Any(l => l.StartsWith("  " + bag + "Details/Name = "))).Contains("  " + bag + "Details/Name = " + potion)) break;
            }
            ScreenWhen(host, s => s.Contains("  " + bag + "Details/Name = " + potion) && s.Contains("  " + bag + "Details/ButotnRight/Text = " + Text("backpack_use_consumable")));
            host.Run("click " + bag + "Details/ButotnRight");
            host.Run("wait " + Heroes + "Details/Text_HeroName");
            var hero = ps.heroes.OrderByDescending(h => h.battle_force).First();
            int level = hero.level, small = ps.goods.Single(g => g.goods_tid == 2001).num, large = ps.goods.Single(g => g.goods_tid == 2003).num;
            const string page = Heroes + "Levelup/";
            host.Run("click " + Heroes + "Tabs/Levelup");
            host.Run("wait " + page + "Content_List/ui_HeroLevelupItem(Clone)");
            // the EXP items in the goods table's order, each "used/owned"
            Assert.Contains("  " + page + "Content_List/ui_HeroLevelupItem(Clone)/Count = 0/" + small, host.Run("screen"));
            Assert.Contains("  " + page + "TextProgress = " + hero.exp + "/" + hero.exp_max, host.Run("screen"));

            // one small potion takes the hero to the next level: the server spends it and raises the hero
            host.Run("click " + page + "Content_List/ui_HeroLevelupItem(Clone)");
            // The expected level is shown before Confirm is pressed, so nothing has reached the
            // server yet.
            Assert.Contains("  " + page + "TextLevel = " + string.Format(Text("heroes_levelup_expectlevel"), level + 1), host.Run("screen"));
            host.Run("click " + page + "ButtonConfirm");
            Until(() => hero.level == level + 1);
            Assert.Equal(small - 1, ps.goods.Single(g => g.goods_tid == 2001).num);
            // After the level up the bar restarts at zero, compared against the hero's updated
            // exp_max.
            ScreenWhen(host, s => s.Contains("  " + Heroes + "Details/Text_Level = " + (level + 1)) && s.Contains("  " + Heroes + "Details/Text_Exp = 0/" + hero.exp_max));

            // the hero is at the player's hero level cap: once the bar is full, one more item is refused with the code's message
            Assert.Equal(ps.player.hero_level, hero.level);
            // "#2" is the list item whose Count the test compares with the number of goods 2003.
            // Three of these fill the bar to exp_max, and the fourth is refused without being
            // counted, so the count stays 3.
            for (int i = 0; i < 3; i++) host.Run("click " + page + "Content_List/ui_HeroLevelupItem(Clone)#2");
            Assert.Contains("  " + page + "TextProgress = " + hero.exp_max + "/" + hero.exp_max, host.Run("screen"));
            host.Run("click " + page + "Content_List/ui_HeroLevelupItem(Clone)#2");
            Assert.Contains("  ui_Static(Clone)/TextTint/Content = " + Text("backpack_usetint1"), host.Run("screen"));
            Assert.Contains("  " + page + "Content_List/ui_HeroLevelupItem(Clone)#2/Count = 3/" + large, host.Run("screen"));
            // used: the server keeps no exp past the cap
            host.Run("click " + page + "ButtonConfirm");
            // All three items are spent on the server even though the hero is at the cap, while
            // exp stays at exp_max.
            Until(() => ps.goods.Single(g => g.goods_tid == 2003).num == large - 3);
            Assert.Equal(hero.exp_max, hero.exp);

            // a hero tapped on the list levels up the same way: two large potions raise it, not the first hero
            var tapped = ps.heroes.First(h => h.hero_tid == 1002);
            int tappedLevel = tapped.level;
            host.Run("click UIMain/btn_back");
            Select(host, tapped.hero_tid);
            host.Run("click " + Heroes + "Tabs/Levelup");
            // Two more large items on top of the earlier three leave large - 5.
            for (int i = 0; i < 2; i++) host.Run("click " + page + "Content_List/ui_HeroLevelupItem(Clone)#2");
            Assert.Contains("  " + page + "TextLevel = " + string.Format(Text("heroes_levelup_expectlevel"), tappedLevel + 1), host.Run("screen"));
            host.Run("click " + page + "ButtonConfirm");
            Until(() => tapped.level == tappedLevel + 1);
            Assert.Equal(large - 5, ps.goods.Single(g => g.goods_tid == 2003).num);
            // The first hero keeps its level, so the items went only to the tapped hero.
            Assert.Equal(level + 1, hero.level);
            ScreenWhen(host, s => s.Contains("  " + Heroes + "Details/Text_HeroName = " + HeroName(tapped.hero_tid)) && s.Contains("  " + Heroes + "Details/Text_Level = " + (tappedLevel + 1)));

            // the new level opened the hero's second skill (hero_skill_open_rule): shown once the panels are closed
            Assert.NotEqual(0, hero.skills[2].skill_id);
            // Both panels must be closed before the skill unlock panel appears.
            host.Run("click UIMain/btn_back");
            host.Run("click UIMain/btn_back");
            host.Run("wait " + Layer + "ui_HeroSkillUnlock(Clone)/UnlockItem/SkillName");
            var screen = host.Run("screen");
            Assert.Contains("  " + Layer + "ui_HeroSkillUnlock(Clone)/UnlockItem/SkillName = " + Config("skill", "skills", 2020)["name"], screen);
            Assert.Contains("  " + Layer + "ui_HeroSkillUnlock(Clone)/UnlockItem/HeroLevel_Old = " + string.Format(Text("skill_unlock_herolevel"), level), screen);
            host.Run("click ui_Static(Clone)/Masks/Mask2");
            host.Run("wait !" + Layer + "ui_HeroSkillUnlock(Clone)");
        });
    }

    [Fact]
    public void TheUpgradeTabRaisesTheStarsWithSoulStonesAndRefusesWithTooFew()
    {
        InCity("star", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenHeroes(host);
            var hero = ps.heroes.First(h => h.hero_tid == 1002);
            Select(host, hero.hero_tid);
            int star = hero.star, coin = ps.player.coin;
            var materials = Config("hero", "heros", hero.hero_tid)["materials"].AsArray().Select(n => (int)n).ToArray();
            int stones = ps.goods.Single(g => g.goods_tid == 6002).num;
            // Precondition of the data: the stones exactly equal the need for the next star
            // (materials is indexed by the current star). That is why they are all gone after the
            // upgrade.
            Assert.Equal(materials[star], stones);
            host.Run("click " + Heroes + "Tabs/Upgrade");
            host.Run("wait " + Heroes + "Upgrade/ButtonUpgrade");
            host.Run("click " + Heroes + "Upgrade/ButtonUpgrade");
            host.Run("wait ui_Static(Clone)/MessageBox/ButtonOk");
            Assert.Contains("  ui_Static(Clone)/MessageBox/Content = " + string.Format(Text("hero_starup_tint"), stones, HeroName(hero.hero_tid)), host.Run("screen"));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");

            // the stones are spent and the star cost paid on the server; the page shows the next star's need
            Until(() => hero.star == star + 1);
            Assert.DoesNotContain(ps.goods, g => g.goods_tid == 6002);
            Assert.True(ps.player.coin < coin);
            // After the upgrade the page counts toward the following star, from zero stones.
            ScreenWhen(host, s => s.Contains("  " + Heroes + "Details/Text_Stones = 0/" + materials[star + 1]));

            // too few stones for the next star: the code's message, nothing sent
            host.Run("click " + Heroes + "Upgrade/ButtonUpgrade");
            Assert.Contains("  ui_Static(Clone)/TextTint/Content = " + Text("hero_starup_material_tint"), host.Run("screen"));
            // The star is unchanged because nothing was sent for the refused tap.
            Assert.Equal(star + 1, hero.star);
        });
    }

    [Fact]
    public void TheSkillPageUpgradesASkillAndWithoutPointsBuysThemForGold()
    {
        InCity("skill", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenHeroes(host);
            var hero = ps.heroes.First(h => h.hero_tid == 1002);
            int coin = ps.player.coin, gold = ps.player.gold, points = ps.player.skill_point;
            // Exactly one point, so after one upgrade none are left and the next tap opens the buy
            // box.
            Assert.Equal(1, points);
            Select(host, hero.hero_tid);
            host.Run("click " + Heroes + "Tabs/Skill");
            host.Run("wait " + Heroes + "Skill/Content/ui_HeroSkillItem(Clone)");
            var skill = Config("skill", "skills", 3010)["name"].ToString();
            var item = Find(host.Run("screen"), Heroes + "Skill/Content/", "Name", skill);
            Assert.Contains("  " + item + "/Level = Lv.1", host.Run("screen"));
            host.Run("click " + item + "/Button");

            // the skill's next level: a point and its coins spent on the server, the page shows it
            Until(() => hero.skills[1].skill_id == 3012);
            Assert.Equal(0, ps.player.skill_point);
            // The cost is read from the skill_lv row of the new level's id, 3012.
            Assert.Equal(coin - (int)Config("skill_lv", "skills", 3012)["coin"], ps.player.coin);
            var screen = ScreenWhen(host, s => s.Any(l => l.EndsWith("/Level = Lv.2")));
            Assert.Contains("  " + Find(screen, Heroes + "Skill/Content/", "Name", skill) + "/Level = Lv.2", screen);

            // no points left: the buy box, and its OK buys points for gold
            host.Run("click " + Find(screen, Heroes + "Skill/Content/", "Name", skill) + "/Button");
            host.Run("wait ui_Static(Clone)/MessageBox/ButtonOk");
            Assert.Contains("  ui_Static(Clone)/MessageBox/Content = " + string.Format(Text("skill_buypoint"), 10, 10), host.Run("screen"));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            Until(() => ps.player.skill_point == 10);
            Assert.Equal(gold - 10, ps.player.gold);
            // The second argument is left empty and the line is matched only by its start.
            ScreenWhen(host, s => s.Any(l => l.StartsWith("  " + Heroes + "Skill/TimerCounter/Text = " + string.Format(Text("hero_skillpoint_left"), 10, ""))));
        });
    }

    // Taps the weapon slot until its page shows what holds (the hero's new equipment reached the client), as a player
    // taps again when the page still shows the old piece.
    static void OpenSlot(HostProcess host, Func<List<string>, bool> done)
    {
        // Taps are repeated until `done` holds, and fail after the 101st tap. The menu is
        // cancelled between tries so each tap opens the slot afresh.
        for (int i = 0; ; i++)
        {
            host.Run("click " + Heroes + "Details/Equip10");
            Thread.Sleep(100);
            if (done(host.Run("screen"))) return;
            Assert.True(i < 100);
            host.Run("click " + Heroes + "MenuDetailEquip/UIItem_Cancel");
        }
    }

    // Taps the free pieces of the equipment page's list (those without a text) until the page shows the one named
    // (again from a fresh screen while the list is still being redrawn).
    static void TapFreePiece(HostProcess host, string name)
    {
        const string page = Heroes + "Equips/";
        // At most five fresh screens are tried before the test fails.
        for (int round = 0; round < 5; round++)
        {
            var screen = host.Run("screen");
            // Free pieces are the list buttons without a "/Text = " child. The entries with a text
            // are the ones to compose, which show a count such as "15/10". The "/Icon/UIItem"
            // buttons are skipped as inner parts of an item.
            foreach (var item in screen.Where(l => l.StartsWith("  button " + page + "EquipList/") && !l.EndsWith("/Icon/UIItem"))
                .Select(l => l.Substring("  button ".Length)).Where(i => !screen.Any(l => l.StartsWith("  " + i + "/Text = "))))
            {
                // A click that the host rejects with InvalidOperationException (the list was
                // redrawn under it) ends this round, and the next round starts from a fresh
                // screen.
                try { host.Run("click " + item); } catch (InvalidOperationException) { break; }
                // Gives each tapped piece up to 30 polls of 50 ms, about 1.5 s, to show both its
                // name and the put-on action.
                for (int i = 0; i < 30; i++, Thread.Sleep(50))
                {
                    var now = host.Run("screen");
                    if (now.Contains("  " + page + "DetailContainer/EquipName = " + name) && now.Contains("  button " + Heroes + "MenuListEquip/UIItem_Action")) return;
                }
                // Closes the list menu of a wrong piece before the next one is tapped.
                if (host.Run("screen").Contains("  button " + Heroes + "MenuListEquip/UIItem_Cancel")) host.Run("click " + Heroes + "MenuListEquip/UIItem_Cancel");
            }
        }
        Assert.Fail(name + " is not in the list");
    }

    [Fact]
    public void AnEquipmentSlotTakesOffPutsOnAndComposesGear()
    {
        InCity("equip", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            OpenHeroes(host);
            var hero = ps.heroes.First(h => h.hero_tid == 1002);
            Select(host, hero.hero_tid);
            const string page = Heroes + "Equips/", list = page + "EquipList/";
            var steel = Config("goods", "goods", 4002)["name"].ToString();
            var sword = ps.goods.Single(g => g.goods_tid == 4002);

            // the tapped hero's empty weapon slot lists the free weapons and the ones to compose; the steel sword goes on
            host.Run("click " + Heroes + "Details/Equip10");
            var screen = ScreenWhen(host, s => s.Count(l => l.StartsWith("  button " + list) && !l.EndsWith("/Icon/UIItem")) == 4);
            TapFreePiece(host, steel);
            host.Run("click " + Heroes + "MenuListEquip/UIItem_Action");
            // Both sides of the link must update: the hero's first slot and the sword's owner.
            Until(() => hero.equips[0].tid == 4002 && sword.hero_id == hero.id);
            OpenSlot(host, s => s.Contains("  " + page + "DetailContainer/EquipName = " + steel));

            // compose the legendary sword from its pieces: the server takes pieces and coins and gives the sword
            int coin = ps.player.coin, pieces = ps.goods.Single(g => g.goods_tid == 5001).num;
            // The compose entry shows "owned/10". Composing takes 10 pieces and 2000 coins, as the
            // asserts below check.
            screen = ScreenWhen(host, s => s.Any(l => l.StartsWith("  " + list) && l.EndsWith("/Text = " + pieces + "/10")));
            host.Run("click " + Find(screen, list, "Text", pieces + "/10"));
            host.Run("click " + Heroes + "MenuCompose/UIItem_Action");
            Until(() => ps.goods.Any(g => g.goods_tid == 4004));
            Assert.Equal(pieces - 10, ps.goods.Single(g => g.goods_tid == 5001).num);
            Assert.Equal(coin - 2000, ps.player.coin);

            // the new sword needs a higher hero level: the server refuses it and the screen shows its text
            var legend = Config("goods", "goods", 4004)["name"].ToString();
            // Waits until exactly one free piece is left: the worn steel sword is no longer free,
            // so the one left is the composed sword.
            OpenSlot(host, s => s.Count(l => l.StartsWith("  button " + list) && !l.EndsWith("/Icon/UIItem")
                && !s.Any(t => t.StartsWith("  " + l.Substring("  button ".Length) + "/Text = "))) == 1);
            TapFreePiece(host, legend);
            host.Run("click " + Heroes + "MenuListEquip/UIItem_Action");
            // The refusal shows as the description of server error 6 from the config table.
            host.Run("wait " + Config("server_error", "errors", 6)["desc"]);
            // After the refusal the hero still wears the steel sword.
            Assert.Equal(4002, hero.equips[0].tid);

            // the weapon slot's menu takes the steel sword off again
            OpenSlot(host, s => s.Contains("  button " + Heroes + "MenuDetailEquip/UIItem_Action"));
            host.Run("click " + Heroes + "MenuDetailEquip/UIItem_Action");
            // Taking the sword off clears both the sword's owner and the slot.
            Until(() => sword.hero_id == 0 && hero.equips[0].id == 0);
        });
    }

    // The path of the first panel on the screen whose name is this (a layer of its own or not).
    static string Panel(HostProcess host, string name) =>
        ScreenWhen(host, s => s.Any(l => l.StartsWith("panel GameUI2/") && l.EndsWith("/" + name + "(Clone)")))
            .First(l => l.StartsWith("panel GameUI2/") && l.EndsWith("/" + name + "(Clone)")).Substring("panel ".Length) + "/";

    [Fact]
    public void TheHandbooksShowHeroesAndEquipmentAndTheirWaysLeadToTheirPanels()
    {
        InCity("handbook", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            // the handbook from the fragments panel: the heroes in colour, then id order; the first one's page
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_fragments");
            host.Run("click " + Layer + "ui_Fragments(Clone)/ButtonHandBook");
            const string book = Layer + "ui_HandBook(Clone)/";
            host.Run("wait " + book + "ContainerList/Content_Heroes/ui_HandbookItem(Clone)");
            Assert.Equal(5, host.Run("screen").Count(l => l.StartsWith("  button " + book + "ContainerList/Content_Heroes/")));
            host.Run("click " + book + "ContainerList/Content_Heroes/ui_HandbookItem(Clone)");
            string hero = Panel(host, "ui_Handbook_Hero");
            host.Run("wait " + hero + "Container/Detail/HeroName");
            Assert.Contains("  " + hero + "Container/Detail/HeroName = " + HeroName(1001), host.Run("screen"));

            // where its stones come from: the dungeons that drop them (a cleared one opens the map there) and the other ways
            host.Run("click " + hero + "Container/Detail/ButtonGainStones");
            var screen = host.Run("screen");
            Assert.Contains("  " + hero + "Container/Gain/TextName = " + HeroName(1001), screen);
            var dungeon = Find(screen, hero + "Container/Gain/Content_Dungeons/", "TextTitle",
                string.Format(Text("drop_query_chapter"), 1, Config("dungeon", "dungeons", 10105)["name"]));
            Assert.Contains("  " + dungeon + "/TextLoot = " + Text("heroes_dungeon_stones"), screen);
            Assert.Equal(2, screen.Count(l => l.StartsWith("  button " + hero + "Container/Gain/Content_Ways/")));
            // the first way (the goods table's query, in order) opens the chest panel over the page; the dungeon the map
            host.Run("click " + hero + "Container/Gain/Content_Ways/ui_HandbookWaysItem(Clone)");
            string chest = Panel(host, "ui_Chest");
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + chest);
            host.Run("click " + dungeon);
            string map = Panel(host, "ui_QueryDungeons");
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + map);

            // an equipment's page from its backpack detail: the owned piece and its way to the blacksmith
            const string bag = Layer + "ui_Backpack(Clone)/";
            var steel = Config("goods", "goods", 4002)["name"].ToString();
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_backpack");
            host.Run("click " + bag + "Tabs/Equip");
            // Only equipment no hero wears is counted, matching the backpack's buttons.
            screen = ScreenWhen(host, s => s.Count(l => l.StartsWith("  button " + bag + "Goods/")) == ps.goods.Count(g => g.hero_id == 0 && (int)Config("goods", "goods", g.goods_tid)["type"] == (int)GoodsType.Equip));
            foreach (var item in screen.Where(l => l.StartsWith("  button " + bag + "Goods/")).Select(l => l.Substring("  button ".Length)))
            {
                host.Run("click " + item);
                if (ScreenWhen(host, s => s.Any(l => l.StartsWith("  " + bag + "Details/Name = "))).Contains("  " + bag + "Details/Name = " + steel)) break;
            }
            ScreenWhen(host, s => s.Contains("  " + bag + "Details/Name = " + steel) && s.Contains("  " + bag + "Details/ButotnRight/Text = " + Text("backpack_handbook")));
            host.Run("click " + bag + "Details/ButotnRight");
            string equip = Panel(host, "ui_Handbook_Equip");
            host.Run("wait " + equip + "Container/Detail/EquipName");
            screen = host.Run("screen");
            Assert.Contains("  " + equip + "Container/Detail/EquipName = " + steel, screen);
            Assert.Contains("  " + equip + "Container/Detail/Content_Heroes/ui_HandbookOwnedItem(Clone)/TextName = " + steel, screen);
            Assert.Contains("  " + equip + "Container/Gain/NullDrop = " + Text("drop_notfromdungeon"), screen);
            host.Run("click " + equip + "Container/Detail/Content_Heroes/ui_HandbookOwnedItem(Clone)/ButtonStrengthen");
            Panel(host, "ui_Blacksmith");
        });
    }
}
