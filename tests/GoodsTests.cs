using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Xunit;
using static Shared;

// Goods, blacksmith, shops and chests from the main city: each job through its menu button or building,
// its panels, the server stand-in's state and what the screen shows.
public class GoodsTests
{
    const string Layer = "GameUI2/UILayer_2/";
    const string Shop = Layer + "ui_Shop(Clone)/";

    /// <summary>
    /// Reads the display name from the goods table by id; First throws when no row has that id, so
    /// an unknown tid fails the test here.
    /// </summary>
    static string GoodsName(int tid) =>
        Table("goods")["goods"]
            .AsArray().First(g => (int)g["id"] == tid)["name"].ToString();

    // Taps the goods of a backpack list one by one until the detail shows the one named (a list refilled after an answer
    // reuses its items in another order, so their places don't tell).
    static void Pick(HostProcess host, string grid, string detail, string name)
    {
        // The list fills only after the backpack's answer, so the first item is waited for before
        // the screen is read.
        host.Run("wait " + grid + "ui_Backpack_GoodsItem(Clone)");
        // Keeps only the item buttons themselves: after "  button " (9 characters) and the grid,
        // the rest holds no "/", so buttons inside an item are skipped. E.g. "  button
        // G/ui_Backpack_GoodsItem(Clone)#2" gives "G/ui_Backpack_GoodsItem(Clone)#2".
        foreach (var item in host.Run("screen").Where(l => l.StartsWith("  button " + grid) && !l.Substring(9 + grid.Length).Contains("/")).Select(l => l.Substring(9)))
        {
            host.Run("click " + item);
            // The detail is read after each tap, so the loop stops at the first item whose detail
            // names the goods.
            if (host.Run("screen").Contains("  " + detail + "Name = " + name)) return;
        }
        Assert.Fail("no " + name + " in " + grid);
    }

    // The path of an open panel by its prefab name (its layer depends on what was open before), once its line shows.
    static string Panel(HostProcess host, string name) =>
        ScreenWhen(host, l => l.Any(x => x.StartsWith("panel ") && x.EndsWith("/" + name + "(Clone)")))
            .First(x => x.StartsWith("panel ") && x.EndsWith("/" + name + "(Clone)")).Substring(6) + "/";

    // Buys the goods the shop's buy pop-up shows, and waits until the pop-up has gone.
    static void Buy(HostProcess host)
    {
        // Panel's path ends with "/", so the button's name is appended directly.
        string pop = Panel(host, "ui_ShopPop");
        host.Run("click " + pop + "ButtonSingle");
        // The trailing "/" is trimmed so the wait is on the pop-up object itself.
        host.Run("wait !" + pop.TrimEnd('/'));
    }

    // The object whose text line on the screen starts with prefix and ends with "/" + child + " = " + text.
    // A list is found once it is shown the same twice in a row (a list refilled after an answer reuses its items in
    // another order).
    static string Find(HostProcess host, string prefix, string child, string text)
    {
        // Only the lines under prefix are compared, so changes elsewhere on the screen don't hold
        // the list back.
        Func<List<string>> list = () => host.Run("screen").Where(l => l.StartsWith("  " + prefix)).ToList();
        var lines = list();
        // At most 50 rounds of 200 ms, about 10 s; if the list never settles, the last read is
        // used as it stands.
        for (int i = 0; i < 50; i++)
        {
            Thread.Sleep(200);
            var again = list();
            // Two equal reads in a row count as settled only if the wanted text is among them; an
            // equal list without it keeps waiting.
            if (again.SequenceEqual(lines) && lines.Any(l => l.EndsWith("/" + child + " = " + text))) break;
            lines = again;
        }
        // First throws when the text never showed, which fails the test here.
        var line = lines.First(l => l.EndsWith("/" + child + " = " + text));
        // Drops the two leading spaces and the "/child = text" tail: "
        // A/Content/ui_ShopItem(Clone)#3/Name = Axe" with child "Name" and text "Axe" gives
        // "A/Content/ui_ShopItem(Clone)#3".
        return line.Substring(2, line.Length - 2 - ("/" + child + " = " + text).Length);
    }

    [Fact]
    public void ShopBuildingListsTheSeedGoodsBuysAGoodsAndAGiftRefreshesAndRefusesWithoutGold()
    {
        InCity("shop", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var shop = ps.shops.First(s => s.shop_id == (int)ShopID.Normal);
            host.Run("click City/Buildings/Shop");
            host.Run("wait " + Shop + "Content/ui_ShopItem(Clone)");
            // Cards are found by name, not by place, since a refilled list reorders them.
            string first = Find(host, Shop + "Content/", "Name", GoodsName(shop.shop_goods[0].goods_tid));
            var screen = host.Run("screen");
            Assert.Contains("  " + first + "/PriceCount = " + shop.shop_goods[0].price, screen);
            // One Name line per server goods, so the shop shows every goods once.
            Assert.Equal(shop.shop_goods.Count, screen.Count(l => l.StartsWith("  " + Shop + "Content/") && l.Contains("/Name = ")));
            // This shop's money box shows gold, while the first goods is paid in coins, as the
            // check after the purchase shows.
            Assert.Contains("  " + Shop + "Money/TextMoney = " + ps.player.gold, screen);

            // buy the first goods: coins fall, the server's stock is gone, and the list shows it sold out
            int coin = ps.player.coin, price = shop.shop_goods[0].price;
            // A goods sold out loses its Icon/Count line, so one purchase lowers this count by
            // one.
            Func<List<string>, int> counts = l => l.Count(x => x.StartsWith("  " + Shop + "Content/") && x.Contains("/Icon/Count = "));
            int shown = counts(screen);
            host.Run("click " + first);
            Assert.Contains("  " + Panel(host, "ui_ShopPop") + "GoodsPrice = " + price, host.Run("screen"));
            Buy(host);
            // The server state changes only after the answer, so it is polled rather than read at
            // once.
            Until(() => ps.player.coin == coin - price && shop.shop_goods[0].num == 0);
            // The HUD and the list update separately; both are waited for in one screen.
            ScreenWhen(host, l => l.Contains("  UIMain/Infos/Coin/Text = " + (coin - price)) && counts(l) == shown - 1);

            // a gift: bought for gold, the award panel shows what it holds
            var gift = shop.shop_goods.First(g => g.goods_tid == 8003);
            // The gift adds one 3001 box and coins; both are read before buying to compare after.
            int goldBefore = ps.player.gold, boxes = ps.goods.First(g => g.goods_tid == 3001).num;
            host.Run("click " + Find(host, Shop + "Content/", "Name", GoodsName(8003)));
            Buy(host);
            string award = Panel(host, "ui_AwardPanel");
            // (its contents are given: the coins and the box it holds)
            Until(() => ps.player.gold == goldBefore - gift.price && gift.num == 0 && ps.player.coin == coin - price + 10000
                && ps.goods.First(g => g.goods_tid == 3001).num == boxes + 1);
            // The HUD coin must reach the server's total, which holds the gift's 10000 on top of
            // the first purchase.
            ScreenWhen(host, l => l.Contains("  UIMain/Infos/Coin/Text = " + ps.player.coin));
            screen = host.Run("screen");
            Assert.Contains("  " + award + "Title = " + Text("vip_gift_title"), screen);
            Assert.Contains(screen, l => l.StartsWith("  " + award + "Awards/") && l.Contains(GoodsName(2001)));
            host.Run("click " + award + "Button");
            host.Run("wait !" + award.TrimEnd('/'));

            // too little gold: the server's refusal in the code's tint
            int gold = ps.player.gold;
            // The first gold-priced goods dearer than the gold the player holds; the seed must
            // have one, or First throws.
            var dear = shop.shop_goods.First(g => g.price_type == (int)MoneyType.Gold && g.price > gold);
            host.Run("click " + Find(host, Shop + "Content/", "Name", GoodsName(dear.goods_tid)));
            Buy(host);
            // The refusal shows as server error 4's text; no state changes, as checked next.
            host.Run("wait " + ServerError(4));
            Assert.Equal(gold, ps.player.gold);
            // Its stock stays at 1: the refused purchase took nothing.
            Assert.Equal(1, dear.num);

            // refresh: its cost asked first; gold is spent, the sold-out goods are back, and the shop's new state is shown
            // (the next refresh's cost and today's count in the box)
            Func<string> refreshBox = () => string.Format(Text("shop_refresh_tint"), shop.refresh_cost, Text("money_type_2"), shop.refresh_times);
            // The cost is read before the refresh, since the refresh changes it; refreshBox
            // re-reads the shop on each call, so the second box shows the next cost and a count of
            // 1.
            int cost = shop.refresh_cost;
            host.Run("click " + Shop + "ButtonRefresh");
            host.Run("wait " + refreshBox());
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            // The refresh restocks every goods, the two sold out above included, and counts one
            // refresh for today.
            Until(() => ps.player.gold == gold - cost && shop.refresh_times == 1 && shop.shop_goods.All(g => g.num > 0));
            ScreenWhen(host, l => l.Contains("  UIMain/Infos/Gold/Text = " + ps.player.gold) && l.Contains("  " + Shop + "Money/TextMoney = " + ps.player.gold));
            // The first box is gone before the second tap, so the next wait sees the new box.
            host.Run("wait !ui_Static(Clone)/MessageBox/ButtonOk");
            host.Run("click " + Shop + "ButtonRefresh");
            host.Run("wait " + refreshBox());
            host.Run("click ui_Static(Clone)/MessageBox/ButtonCancel");
            // Cancel sends nothing: the count stays at one.
            Assert.Equal(1, shop.refresh_times);
        });
    }

    [Fact]
    public void MysteryShopPushShowsTheTintItsBuildingOpensTheTabbedShopWhoseArenaTabSellsForArenaCoins()
    {
        InCity("mystery", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            // The mystery building is not on screen before the shop is opened.
            Assert.Null(host.Run("screen").FirstOrDefault(l => l.Contains("City/Buildings/ShopMystery")));
            // the server opens the mystery shop (as after a won stage) and tells the client
            var shop = ps.shops.First(s => s.shop_id == (int)ShopID.Mystery);
            // The server's side of opening the shop is the disappear time after World.Now; the
            // push below only tells the client.
            shop.disappear_time = GameServer.World.Now + 3600;
            server.World.Push(ps.player.id, (int)mypacket.PacketType.Goods_ShopOpen, new proto.m_goods_shop_open_toc { shop_id = (int)ShopID.Mystery });
            host.Run("wait " + Text("shop_mystery_tint"));
            // The tint is closed by tapping its mask; the next wait holds until its text is gone.
            host.Run("click ui_Static(Clone)/Masks/Mask2");
            host.Run("wait !" + Text("shop_mystery_tint"));

            // The building opens the tabbed shop, a prefab of its own, not ui_Shop.
            const string tabbed = Layer + "ui_ShopTabbed(Clone)/";
            host.Run("click City/Buildings/ShopMystery");
            host.Run("wait " + tabbed + "Content/ui_ShopItem(Clone)");
            string card = Find(host, tabbed + "Content/", "Name", GoodsName(shop.shop_goods[0].goods_tid));
            var screen = host.Run("screen");
            Assert.Contains("  " + card + "/PriceCount = " + shop.shop_goods[0].price, screen);
            // Only the line's start is checked, since the count-down text changes with time.
            Assert.Contains(screen, l => l.StartsWith("  " + tabbed + "DisappearTime"));

            // a goods that is no hero card (a card would go on to ui_CardAcquired)
            var item = shop.shop_goods[1];
            int gold = ps.player.gold, tid = item.goods_tid;
            host.Run("click " + Find(host, tabbed + "Content/", "Name", GoodsName(tid)));
            Buy(host);
            // The goods shows up in the bag by its tid, and the shop's stock of it drops to 0.
            Until(() => ps.player.gold == gold - item.price && item.num == 0 && ps.goods.Any(g => g.goods_tid == tid));
            // The mystery tab's money box shows the player's gold.
            ScreenWhen(host, l => l.Contains("  " + tabbed + "Money/TextMoney = " + ps.player.gold));

            // the arena tab: its goods for arena coins; the second is more than the coins left
            var arena = ps.shops.First(s => s.shop_id == (int)ShopID.Arena);
            int score = ps.player.score_arena;
            host.Run("click " + tabbed + "Tabs/Arena");
            // The money box and the arena's first goods are waited for together, so the list has
            // switched tabs before any card is looked up.
            ScreenWhen(host, l => l.Contains("  " + tabbed + "Money/TextMoney = " + score)
                && l.Any(x => x.StartsWith("  " + tabbed + "Content/") && x.EndsWith("/Name = " + GoodsName(arena.shop_goods[0].goods_tid))));
            // The dearest goods is bought first; cheap is any other, so the arena shop must hold
            // at least two goods, or First throws.
            var dear = arena.shop_goods.OrderByDescending(g => g.price).First();
            var cheap = arena.shop_goods.First(g => g != dear);
            host.Run("click " + Find(host, tabbed + "Content/", "Name", GoodsName(dear.goods_tid)));
            Buy(host);
            Until(() => ps.player.score_arena == score - dear.price);
            ScreenWhen(host, l => l.Contains("  " + tabbed + "Money/TextMoney = " + ps.player.score_arena));
            host.Run("click " + Find(host, tabbed + "Content/", "Name", GoodsName(cheap.goods_tid)));
            Buy(host);
            // After the dear purchase the arena coins left fall short of cheap, and the server
            // answers with error 8's text.
            host.Run("wait " + ServerError(8));
            Assert.Equal(score - dear.price, ps.player.score_arena);
            // Cheap's stock stays as it was.
            Assert.NotEqual(0, cheap.num);
        });
    }

    [Fact]
    public void BackpackUsesAConsumableOpensABoxAndFragmentsComposeUntilTooFew()
    {
        InCity("backpack", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            const string bag = Layer + "ui_Backpack(Clone)/";
            // The main button opens the menu, whose buttons show only then.
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_backpack");
            // the energy potion (subtype 10): its detail, then use one
            var potion = ps.goods.First(g => g.goods_tid == 2011);
            int num = potion.num, energy = ps.player.energy;
            Pick(host, bag + "Goods/", bag + "Details/", GoodsName(2011));
            // The right button shows once the detail is filled for the picked goods.
            host.Run("wait " + bag + "Details/ButotnRight");
            var screen = host.Run("screen");
            Assert.Contains("  " + bag + "Details/Name = " + GoodsName(2011), screen);
            Assert.Contains("  " + bag + "Details/Count = " + string.Format(Text("backpack_count"), num), screen);
            Assert.Contains("  " + bag + "Details/ButotnRight/Text = " + Text("backpack_use_consumable"), screen);
            host.Run("click " + bag + "Details/ButotnRight");
            // Energy is only checked to rise; the exact gain is left to the server.
            Until(() => potion.num == num - 1 && ps.player.energy > energy);
            // The HUD shows energy as "energy/energy_max".
            ScreenWhen(host, l => l.Contains("  " + bag + "Details/Count = " + string.Format(Text("backpack_count"), num - 1))
                && l.Contains("  UIMain/Infos/Energy/Text = " + ps.player.energy + "/" + ps.player.energy_max));

            // the boxes tab: open the wooden box, the award panel lists what it held
            var box = ps.goods.First(g => g.goods_tid == 3001);
            // money is the box's coin reward in the seed, so the panel's and the HUD's coin checks
            // use the same figure.
            int boxes = box.num, potions = ps.goods.First(g => g.goods_tid == 2001).num, coins = ps.player.coin, money = server.World.Seed.rewards["box3001"].coin;
            host.Run("click " + bag + "Tabs/Box");
            // The box is found by its Count text; the first card in the tab showing that number is
            // taken.
            host.Run("wait " + Find(host, bag + "Goods/", "Count", boxes.ToString()));
            host.Run("click " + Find(host, bag + "Goods/", "Count", boxes.ToString()));
            ScreenWhen(host, l => l.Contains("  " + bag + "Details/Name = " + GoodsName(3001))
                && l.Contains("  " + bag + "Details/ButotnRight/Text = " + Text("backpack_box")));
            host.Run("click " + bag + "Details/ButotnRight");
            string award = Panel(host, "ui_AwardPanel");
            Until(() => box.num == boxes - 1 && ps.goods.First(g => g.goods_tid == 2001).num > potions);
            screen = host.Run("screen");
            Assert.Contains("  " + award + "Title = " + Text("tower_award_title"), screen);
            Assert.Contains(screen, l => l.StartsWith("  " + award + "Awards/") && l.Contains(GoodsName(2001)));
            // its coins too, on the award panel and the HUD
            Assert.Contains("  " + award + "Awards/ui_AwardItem(Clone)/Count = x" + money, screen);
            // The HUD coin rises by the box's coins: coins + money.
            ScreenWhen(host, l => l.Contains("  UIMain/Infos/Coin/Text = " + (coins + money)));
            host.Run("click " + award + "Button");
            host.Run("wait !" + award.TrimEnd('/'));
            host.Run("click UIMain/btn_back");
            // The backpack's tabs are gone before the menu is opened again for the fragments.
            host.Run("wait !" + bag + "Tabs");

            // fragments: compose the legendary sword while there are enough, then the code's message
            const string frag = Layer + "ui_Fragments(Clone)/";
            var pieces = ps.goods.First(g => g.goods_tid == 5001);
            // Equipment is counted by entries, not by num: each composed sword is one more 4004
            // entry.
            int coin = ps.player.coin, swords = ps.goods.Count(g => g.goods_tid == 4004);
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_fragments");
            Pick(host, frag + "Goods/", frag + "Details/", GoodsName(5001));
            host.Run("wait " + frag + "Details/ButotnRight");
            Assert.Contains("  " + frag + "Details/ButotnRight/Text = " + Text("backpack_compose"), host.Run("screen"));
            host.Run("click " + frag + "Details/ButotnRight");
            // One compose: a sword entry, the pieces down to exactly 2, and 2000 coins.
            Until(() => ps.goods.Count(g => g.goods_tid == 4004) == swords + 1 && pieces.num == 2 && ps.player.coin == coin - 2000);
            ScreenWhen(host, l => l.Contains("  " + frag + "Details/Count = " + string.Format(Text("backpack_count"), 2)));
            // With 2 pieces left, the second tap brings the client's message, and the count stays
            // at 2.
            host.Run("click " + frag + "Details/ButotnRight");
            host.Run("wait " + Text("compose_material_notenough"));
            Assert.Equal(2, pieces.num);
        });
    }

    [Fact]
    public void SellingFromTheBackpackDetailRaisesCoinsByTheChosenCount()
    {
        InCity("sell", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            const string bag = Layer + "ui_Backpack(Clone)/", sell = Layer + "ui_GoodsSell(Clone)/";
            var potion = ps.goods.First(g => g.goods_tid == 2001);
            // price is the sale price per potion, which the detail must show.
            int num = potion.num, coin = ps.player.coin, price = 50;
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_backpack");
            Pick(host, bag + "Goods/", bag + "Details/", GoodsName(2001));
            host.Run("wait " + bag + "Details/ButtonLeft");
            var screen = host.Run("screen");
            Assert.Contains("  " + bag + "Details/ButtonLeft/Text = " + Text("backpack_sell"), screen);
            Assert.Contains("  " + bag + "Details/Price = " + price, screen);
            host.Run("click " + bag + "Details/ButtonLeft");
            host.Run("wait " + sell + "ButtonSell");
            // The sell panel starts at one, so two taps of Add make three: "3/num" and a price of
            // 3 × 50 = 150.
            host.Run("click " + sell + "ButtonAdd");
            host.Run("click " + sell + "ButtonAdd");
            screen = host.Run("screen");
            Assert.Contains("  " + sell + "GoodsName = " + GoodsName(2001), screen);
            Assert.Contains("  " + sell + "Count = 3/" + num, screen);
            Assert.Contains("  " + sell + "Price = " + 3 * price, screen);
            host.Run("click " + sell + "ButtonSell");
            // The server adds the 150 coins and takes the three potions.
            Until(() => ps.player.coin == coin + 3 * price && potion.num == num - 3);
            // The sell panel closes after the sale, before the detail's count is checked.
            host.Run("wait !" + sell + "ButtonSell");
            ScreenWhen(host, l => l.Contains("  UIMain/Infos/Coin/Text = " + ps.player.coin)
                && l.Contains("  " + bag + "Details/Count = " + string.Format(Text("backpack_count"), num - 3)));
        });
    }

    const string Smith = Layer + "ui_Blacksmith(Clone)/";

    // The place of an equipment in a blacksmith list: worn first, then by colour and type id, highest first.
    static int EquipPlace(GameServer.PlayerState ps, int goodsId)
    {
        // cfg finds a goods row by tid; First throws for a tid the table lacks.
        var goods = Table("goods")["goods"].AsArray();
        Func<int, JsonNode> cfg = tid => goods.First(g => (int)g["id"] == tid);
        // Only equipment with a subtype below 14 is listed. Ties keep ps.goods order, since LINQ's
        // ordering is stable; FindIndex gives -1 when the goods is not in the list.
        return ps.goods.Where(g => (int)cfg(g.goods_tid)["type"] == (int)GoodsType.Equip && (int)cfg(g.goods_tid)["subtype"] < 14)
            .OrderByDescending(g => g.hero_id != 0).ThenByDescending(g => (int)cfg(g.goods_tid)["color"]).ThenByDescending(g => g.goods_tid)
            .ToList().FindIndex(g => g.goods_id == goodsId);
    }

    [Fact]
    public void BlacksmithStrengthensForCoinsRefusesWithoutCoinsAndLinksOneKeyToRecharge()
    {
        InCity("strengthen", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var sword = ps.goods.First(g => g.goods_tid == 4002);
            host.Run("click City/Buildings/Blacksmith");
            // The list item is addressed by its place in that order, as "#" plus the place.
            host.Run("click " + Smith + "Strengthen/EquipListPanel/EquipList/ui_Blacksmith_EquipItem(Clone)#" + EquipPlace(ps, sword.goods_id));
            host.Run("wait " + Smith + "Strengthen/Container/Available/Button_Strength");
            var screen = host.Run("screen");
            Assert.Contains("  " + Smith + "Strengthen/Container/EquipName = " + GoodsName(4002), screen);
            Assert.Contains("  " + Smith + "Strengthen/Container/EquipLocation = " + Text("equip_unequipped"), screen);
            // The first level of strengthening costs 400 coins.
            Assert.Contains("  " + Smith + "Strengthen/Container/Available/Cost_OneTime = 400", screen);

            // a player who has spent all but a little more than one level's coins: the level rises, then the server refuses
            ps.player.coin = 500;
            // With 500 coins, one level at 400 leaves 100, and the next level's 800 is more than
            // that.
            host.Run("click " + Smith + "Strengthen/Container/Available/Button_Strength");
            Until(() => sword.stren == 1 && ps.player.coin == 100);
            ScreenWhen(host, l => l.Contains("  " + Smith + "Strengthen/Container/Available/Cost_OneTime = 800")
                && l.Contains("  UIMain/Infos/Coin/Text = 100"));
            host.Run("click " + Smith + "Strengthen/Container/Available/Button_Strength");
            // The second tap is refused with server error 3's text; level and coins stay.
            host.Run("wait " + ServerError(3));
            Assert.Equal(1, sword.stren);
            Assert.Equal(100, ps.player.coin);

            // strengthen up to the player level needs a higher VIP level: the code's box offers the recharge
            host.Run("click " + Smith + "Strengthen/Container/Available/Button_Onekey");
            host.Run("wait " + string.Format(Text("charge_vip_tint"), Text("vip_tint_stren_onkey"), 3));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            // The box's OK leads to the charge panel, and the sword's level is left alone.
            host.Run("wait " + Layer + "ui_Charge(Clone)");
            Assert.Equal(1, sword.stren);
        });
    }

    [Fact]
    public void BlacksmithUpgradeTabStarsUpWithMaterialsAndAsksForThemWhenNoneIsChosen()
    {
        InCity("upgrade", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var sword = ps.goods.First(g => g.goods_tid == 4002);
            var stones = ps.goods.First(g => g.goods_tid == 2021);
            int num = stones.num, coin = ps.player.coin;
            const string up = Smith + "Upgrade/";
            host.Run("click City/Buildings/Blacksmith");
            // The upgrade tab's equipment list is addressed with EquipPlace too, so it keeps the
            // same order.
            host.Run("click " + Smith + "Tabs/Upgrade");
            host.Run("click " + up + "EquipListPanel/EquipList/ui_Blacksmith_EquipItem(Clone)#" + EquipPlace(ps, sword.goods_id));
            // the stones come first among the materials (consumables before equipment and fragments)
            string stone = up + "MaterialListPanel/Materials/ui_Blacksmith_UpgradeItem(Clone)";
            host.Run("wait " + stone);
            var screen = host.Run("screen");
            Assert.Contains("  " + up + "Container/EquipName = " + GoodsName(4002), screen);
            // No stone is chosen yet: 0 of the num held.
            Assert.Contains("  " + stone + "/Count = 0/" + num, screen);
            // The property line before the upgrade is kept, to see it change after.
            string before = screen.First(l => l.StartsWith("  " + up + "Container/Property_Before = "));

            // a stone chosen and taken back: the code asks for materials
            host.Run("click " + stone);
            host.Run("click " + stone + "/Remove");
            // With the stone taken back none is chosen, and the client answers with its message;
            // the star stays 0.
            host.Run("click " + up + "Container/ButtonUpgrade");
            host.Run("wait " + Text("equip_upgrade_invaildmaterial"));
            Assert.Equal(0, sword.star);

            host.Run("click " + stone);
            // With one stone chosen, the upgrade costs 4000 coins.
            Assert.Contains("  " + up + "Container/CostText = 4000", host.Run("screen"));
            host.Run("click " + up + "Container/ButtonUpgrade");
            // One star, one stone and 4000 coins.
            Until(() => sword.star == 1 && stones.num == num - 1 && ps.player.coin == coin - 4000);
            // SetEquipUpgradeResult shows the equipment with its new star's properties
            ScreenWhen(host, l => l.Any(x => x.StartsWith("  " + up + "Container/Property_Before = ") && x != before)
                && l.Contains("  " + up + "Container/EquipName = " + GoodsName(4002)) && l.Contains("  UIMain/Infos/Coin/Text = " + ps.player.coin));
        });
    }

    [Fact]
    public void ChestBuildingDrawsFreeThenOnceMoreForCoinsThenTenUntilTheCoinsRunOut()
    {
        InCity("chest", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var box = ps.chests.First(b => b.box_id == 1);
            const string chest = Layer + "ui_Chest(Clone)/Chest1/", open = Layer + "ui_ChestOpen(Clone)/";
            host.Run("click City/Buildings/Chest");
            host.Run("wait " + chest + "ButtonTimes1");
            var screen = host.Run("screen");
            Assert.Contains("  " + chest + "ButtonTimes1/CostTimes1 = " + Text("chest_free"), screen);
            // The free-times text is filled with 5 and 5.
            Assert.Contains("  " + chest + "DescTimes1 = " + string.Format(Text("chest_freetimes"), 5, 5), screen);
            Assert.Contains("  " + chest + "ButtonTImes10/CostTimes10 = 40000", screen);

            // the free single draw: one goods, the free draw is used on the server, no coins spent
            int coin = ps.player.coin, goods = ps.goods.Sum(g => g.num);
            host.Run("click " + chest + "ButtonTimes1");
            host.Run("wait " + open + "ButtonContainer/ButtonOncemore");
            // The open panel's button shows only after the answer, so the server state is read at
            // once here.
            Assert.True(box.free_now_times == 1 && box.times == 1 && ps.player.coin == coin);
            // Goods are summed by num, so one draw adds exactly one unit in all.
            Assert.Equal(goods + 1, ps.goods.Sum(g => g.num));
            screen = host.Run("screen");
            Assert.Single(screen, l => l.StartsWith("  button " + open + "ItemContainer/ui_ChestGoodsItem(Clone)"));
            // After the free draw, one more costs 10000.
            Assert.Contains("  " + open + "ButtonContainer/ButtonOncemore/Cost = 10000", screen);

            // once more: the next free draw waits, so it costs coins
            host.Run("click " + open + "ButtonContainer/ButtonOncemore");
            // The panel refills for the new draw: its button goes, then comes back with the
            // result.
            host.Run("wait !" + open + "ButtonContainer/ButtonOncemore");
            Until(() => box.times == 2);
            // free_now_times stays at 1, so this draw was paid.
            Assert.Equal(1, box.free_now_times);
            int afterSingle = ps.player.coin;
            Assert.True(afterSingle < coin);
            host.Run("wait " + open + "ButtonContainer/ButtonOncemore");
            host.Run("click " + open + "ButtonContainer/ButtonClose");
            host.Run("wait !" + open + "ButtonContainer");
            // the chest shows its price and the count-down to the next free draw
            string counter = Text("chest_label_counter");
            // Keeps the text after the last "}", the part that doesn't change with the time; with
            // no "}" at all, LastIndexOf gives -1 and the whole text is kept.
            counter = counter.Substring(counter.LastIndexOf('}') + 1);
            // The single draw's button now shows a price of 10000 instead of free.
            ScreenWhen(host, l => l.Contains("  UIMain/Infos/Coin/Text = " + afterSingle) && l.Contains("  " + chest + "ButtonTimes1/CostTimes1 = 10000")
                && l.Any(x => x.StartsWith("  " + chest + "TimerCounter") && x.EndsWith(counter)));

            // ten draws for the chest's ten price: ten goods
            host.Run("click " + chest + "ButtonTImes10");
            // 2 draws so far plus 10 makes 12.
            Until(() => box.times == 12);
            // (the goods come one by one, then the buttons)
            screen = ScreenWhen(host, l => l.Count(x => x.StartsWith("  button " + open + "ItemContainer/ui_ChestGoodsItem(Clone)") && x.EndsWith("/Icon")) == 10
                && l.Contains("  button " + open + "ButtonContainer/ButtonOncemore"));
            // After a ten-draw the once-more button offers ten more.
            Assert.Contains("  " + open + "ButtonContainer/ButtonOncemore/ButtonOncemoreText = " + Text("chest_10times_more"), screen);
            Assert.True(ps.player.coin < afterSingle);

            // ten more are more than the coins left: the server's refusal
            int left = ps.player.coin;
            host.Run("click " + open + "ButtonContainer/ButtonOncemore");
            // Ten more are refused with error 3's text; draws and coins stay.
            host.Run("wait " + ServerError(3));
            Assert.Equal(12, box.times);
            Assert.Equal(left, ps.player.coin);
        });
    }

    [Fact]
    public void AHeroCardDrawnFromAChestShowsAsAcquiredAndTurnsIntoSoulStones()
    {
        InCity("card", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var box = ps.chests.First(b => b.box_id == 2);
            const string chest = Layer + "ui_Chest(Clone)/Chest2/";
            // the gold chest's first draw is the shadow assassin's card; the player has that hero, so it becomes soul stones
            int gold = ps.player.gold, stones = ps.goods.Where(g => g.goods_tid == 6002).Sum(g => g.num);
            host.Run("click City/Buildings/Chest");
            host.Run("wait " + chest + "ButtonTimes1");
            Assert.Contains("  " + chest + "ButtonTimes1/CostTimes1 = " + Text("chest_free"), host.Run("screen"));
            host.Run("click " + chest + "ButtonTimes1");
            // The card panel's layer depends on what was open, so its path is looked up.
            string card = Panel(host, "ui_CardAcquired");
            host.Run("wait " + card + "StoneContainer/StoneDesc");
            // The card turns into 10 soul stones, as the text and the bag both show.
            Assert.Contains("  " + card + "StoneContainer/StoneDesc = " + string.Format(Text("card_acquired_desc"), 10), host.Run("screen"));
            Until(() => ps.goods.Where(g => g.goods_tid == 6002).Sum(g => g.num) == stones + 10);
            // The free draw spends no gold.
            Assert.True(box.free_now_times == 1 && ps.player.gold == gold);
            Assert.DoesNotContain(ps.goods, g => g.goods_tid == 7002);

            // its button closes the card; the draw's result goes on to its buttons
            host.Run("click " + card + "HeroContainer/Button");
            host.Run("wait !" + card.TrimEnd('/'));
            string open = Panel(host, "ui_ChestOpen");
            host.Run("wait " + open + "ButtonContainer/ButtonClose");
            host.Run("click " + open + "ButtonContainer/ButtonClose");
            host.Run("wait !" + open.TrimEnd('/'));
            // the backpack read again holds no card to show a second time
            Thread.Sleep(1000);
            Assert.DoesNotContain(host.Run("screen"), l => l.StartsWith("panel ") && l.EndsWith("ui_CardAcquired(Clone)"));
        });
    }

    // The star-up tab is shown from its feature level (feature table: ui_Blacksmith, param 1), the strengthen tab before.
    [Fact]
    public void BlacksmithUpgradeTabWaitsForItsFeatureLevel()
    {
        var server = GameServer.Server.Start(0, 0, Root);
        // A fresh account per run: "N" gives 32 hex digits with no hyphens.
        string account = "smith-level-" + Guid.NewGuid().ToString("N");
        // The server is stopped in finally, even when an assert fails.
        try
        {
            // Level 8 is set on the server before the client logs in, so the city opens with it.
            server.World.Login(account).player.level = 8;
            using (var host = new HostProcess(server.HttpPort, account))
            {
                ToMainCity(host);
                host.Run("click City/Buildings/Blacksmith");
                host.Run("wait " + Smith + "Strengthen/EquipListPanel/EquipList/ui_Blacksmith_EquipItem(Clone)");
                var screen = host.Run("screen");
                Assert.Contains("  button " + Smith + "Tabs/Strengthen", screen);
                // At level 8 the upgrade tab is not offered.
                Assert.DoesNotContain("  button " + Smith + "Tabs/Upgrade", screen);
                // The client raised no exceptions on the way.
                Assert.Empty(host.Exceptions);
            }
        }
        finally { server.Stop(); }
    }
}
