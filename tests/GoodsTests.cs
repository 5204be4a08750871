using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Xunit;
using static Shared;

// Goods, blacksmith, shops and chests from the main city (issue 17): each job through its menu button or building,
// its panels, the server stand-in's state and what the screen shows.
public class GoodsTests
{
    const string Layer = "GameUI2/UILayer_2/";
    const string Shop = Layer + "ui_Shop(Clone)/";

    // A text of the server_error table, as MyLanguageManager.GetServerNotice gives it.
    static string ServerError(int id) =>
        JsonNode.Parse(File.ReadAllText(Path.Combine(Src, "Assets", "StreamingAssets", "Data", "Android", "configs", "server_error.json")))["errors"]
            .AsArray().First(e => (int)e["id"] == id)["desc"].ToString();

    static string GoodsName(int tid) =>
        JsonNode.Parse(File.ReadAllText(Path.Combine(Src, "Assets", "StreamingAssets", "Data", "Android", "configs", "goods.json")))["goods"]
            .AsArray().First(g => (int)g["id"] == tid)["name"].ToString();

    // Waits (on the test's side) until the server's state holds.
    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++) Thread.Sleep(50);
        Assert.True(done());
    }

    // Polls the screen until it holds; returns it.
    static System.Collections.Generic.List<string> Screen(HostProcess host, Func<System.Collections.Generic.List<string>, bool> done)
    {
        var screen = host.Run("screen");
        for (int i = 0; i < 100 && !done(screen); i++) { Thread.Sleep(50); screen = host.Run("screen"); }
        Assert.True(done(screen), string.Join("\n", screen));
        return screen;
    }

    [Fact]
    public void ShopBuildingListsTheSeedGoodsBuysRefreshesAndRefusesWithoutGold()
    {
        InCity("shop", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            var shop = ps.shops.First(s => s.shop_id == 1);
            host.Run("click City/Buildings/Shop");
            host.Run("wait " + Shop + "Content/ui_ShopItem(Clone)");
            var screen = host.Run("screen");
            Assert.Contains("  " + Shop + "Content/ui_ShopItem(Clone)/Name = " + GoodsName(shop.shop_goods[0].goods_tid), screen);
            Assert.Contains("  " + Shop + "Content/ui_ShopItem(Clone)/PriceCount = " + shop.shop_goods[0].price, screen);
            Assert.Contains("  " + Shop + "Money/TextMoney = " + ps.player.gold, screen);

            // buy the first goods: coins fall, the server's stock is gone, and the list shows it sold out
            int coin = ps.player.coin, price = shop.shop_goods[0].price;
            host.Run("click " + Shop + "Content/ui_ShopItem(Clone)");
            host.Run("wait " + Layer + "ui_ShopPop(Clone)/ButtonSingle");
            Assert.Contains("  " + Layer + "ui_ShopPop(Clone)/GoodsPrice = " + price, host.Run("screen"));
            host.Run("click " + Layer + "ui_ShopPop(Clone)/ButtonSingle");
            host.Run("wait !" + Layer + "ui_ShopPop(Clone)");
            Until(() => ps.player.coin == coin - price);
            Assert.Equal(0, shop.shop_goods[0].num);
            Screen(host, l => l.Contains("  UIMain/Infos/Coin/Text = " + (coin - price))
                && !l.Any(x => x.StartsWith("  " + Shop + "Content/ui_ShopItem(Clone)/Icon/Count = ")));

            // too little gold: the server's refusal in the code's tint
            int gold = ps.player.gold;
            var dear = shop.shop_goods.First(g => g.price > gold);
            host.Run("click " + Shop + "Content/ui_ShopItem(Clone)#" + shop.shop_goods.IndexOf(dear));
            host.Run("click " + Layer + "ui_ShopPop(Clone)/ButtonSingle");
            host.Run("wait " + ServerError(4));
            Assert.Equal(gold, ps.player.gold);
            Assert.Equal(1, dear.num);

            // refresh: gold is spent and the new list is shown
            host.Run("click " + Shop + "ButtonRefresh");
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            Until(() => ps.player.gold == gold - 10);
            Screen(host, l => l.Contains("  " + Shop + "Content/ui_ShopItem(Clone)/Name = " + GoodsName(shop.shop_goods[0].goods_tid))
                && l.Contains("  UIMain/Infos/Gold/Text = " + ps.player.gold));
        });
    }

    [Fact]
    public void MysteryShopPushShowsTheTintItsBuildingOpensTheTabbedShopAndSells()
    {
        InCity("mystery", (server, host, account) =>
        {
            var ps = server.World.Players[account];
            Assert.Null(host.Run("screen").FirstOrDefault(l => l.Contains("City/Buildings/ShopMystery")));
            // the server opens the mystery shop (as after a won stage) and tells the client
            var shop = ps.shops.First(s => s.shop_id == 4);
            shop.disappear_time = GameServer.World.Now + 3600;
            server.World.Push(ps.player.id, 13013, new proto.m_goods_shop_open_toc { shop_id = 4 });
            host.Run("wait " + Text("shop_mystery_tint"));
            host.Run("click ui_Static(Clone)/Masks/Mask2");
            host.Run("wait !" + Text("shop_mystery_tint"));

            const string tabbed = Layer + "ui_ShopTabbed(Clone)/";
            host.Run("click City/Buildings/ShopMystery");
            host.Run("wait " + tabbed + "Content/ui_ShopItem(Clone)");
            var screen = host.Run("screen");
            Assert.Contains("  " + tabbed + "Content/ui_ShopItem(Clone)/Name = " + GoodsName(shop.shop_goods[0].goods_tid), screen);
            Assert.Contains("  " + tabbed + "Content/ui_ShopItem(Clone)/PriceCount = " + shop.shop_goods[0].price, screen);
            Assert.Contains(screen, l => l.StartsWith("  " + tabbed + "DisappearTime"));

            // a goods that is no hero card (a card would go on to ui_CardAcquired)
            var item = shop.shop_goods[1];
            int gold = ps.player.gold, tid = item.goods_tid;
            host.Run("click " + tabbed + "Content/ui_ShopItem(Clone)#1");
            host.Run("click " + Layer + "ui_ShopPop(Clone)/ButtonSingle");
            Until(() => ps.player.gold == gold - item.price);
            Assert.Equal(0, item.num);
            Assert.Contains(ps.goods, g => g.goods_tid == tid);
            Screen(host, l => l.Contains("  " + tabbed + "Money/TextMoney = " + ps.player.gold));
        });
    }
}
