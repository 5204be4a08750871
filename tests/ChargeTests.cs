using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;
using static Shared;

// The recharge and VIP jobs from the HUD: the charge shop (a payment completes only by the test's own call on the server
// stand-in), the VIP privileges and daily gift, the VIP gift shop, accumulated and consecutive recharge rewards, the
// first-recharge gift, gift codes, and the VIP shop's section reward.
public class ChargeTests
{
    /// <summary>
    /// The charge panel as opened from the HUD's gold button, on layer 1.
    /// </summary>
    const string Charge = "GameUI2/UILayer_1/ui_Charge(Clone)";

    // The path of the grid item whose text at `leaf` reads `text` (as the screen lists it).
    static string ItemOf(List<string> screen, string leaf, string text)
    {
        // Screen lines are indented "path/leaf = text". Trimming the line and cutting off "/leaf =
        // text" leaves the item's path. First throws if no line matches.
        var line = screen.First(l => l.EndsWith("/" + leaf + " = " + text));
        return line.Trim().Substring(0, line.Trim().Length - ("/" + leaf + " = " + text).Length);
    }

    // The path of an open panel by its object name (the layer it is on depends on what is open below).
    static string Panel(HostProcess host, string name) =>
        host.Run("screen").First(l => l.StartsWith("panel ") && l.EndsWith("/" + name)).Substring("panel ".Length);

    /// <summary>
    /// Reads take the lock on the world, so they do not interleave with other code that holds the
    /// same lock while it changes the world.
    /// </summary>
    static T Read<T>(GameServer.Server server, System.Func<GameServer.World, T> f)
    {
        lock (server.World) return f(server.World);
    }

    [Fact]
    public void RechargeIsNotPaidByTheClickAndTheServersPushShowsAPaymentOnTheHud()
    {
        InCity("charge", (server, host, account) =>
        {
            var player = Read(server, w => w.Players[account].player);
            int gold = player.gold, vipExp = player.vip_exp;
            host.Run("click UIMain/Infos/Gold/btn_addgold");
            host.Run("wait 300钻石");
            var screen = host.Run("screen");
            string item = ItemOf(screen, "Title", "300钻石");
            Assert.Contains("  " + item + "/Desc = 首充双倍", screen);
            Assert.Contains("  " + item + "/Price = ￥30", screen);

            // the SDK's payment never completes: nothing is granted
            host.Run("click " + item);
            // Gives the client time to send anything the click would send. The gold on the HUD and
            // on the server must not change, and no charge may be recorded.
            Thread.Sleep(1000);
            Assert.Contains("  UIMain/Infos/Gold/Text = " + gold, host.Run("screen"));
            Assert.Equal(gold, Read(server, w => w.Players[account].player.gold));
            Assert.Empty(Read(server, w => w.Players[account].charge_times));

            // the platform reports the payment to the server, which pushes it: 300 doubled the first time, +30 extra
            server.World.CompletePayment(account, 3);
            host.Run("wait " + (gold + 630));
            Assert.Equal(vipExp + 300, Read(server, w => w.Players[account].player.vip_exp));
            host.Run("wait VIP2");
            host.Run("wait 获得300钻石");
            screen = host.Run("screen");
            Assert.Contains("  " + ItemOf(screen, "Title", "300钻石") + "/Desc = 获得300钻石", screen);

            // a month card paid, a second one while it runs is refused by the client
            server.World.CompletePayment(account, 1);
            // The month card adds 300 more (gold + 930). While it runs, the client itself refuses
            // a second one.
            host.Run("wait " + (gold + 930));
            host.Run("click " + ItemOf(host.Run("screen"), "Title", "月卡"));
            host.Run("wait " + Text("monthcard_notready"));
        });
    }

    [Fact]
    public void VipShopSendsToRechargeUntilTheSectionIsReachedThenItsRewardIsClaimed()
    {
        InCity("vipshop", (server, host, account) =>
        {
            string shop = "GameUI2/UILayer_2/ui_Shop_Vip(Clone)";
            // 11 × 1980 = 21780 recharged, short of the section's 25000.
            for (int i = 0; i < 11; i++) server.World.CompletePayment(account, 5);   // 11 x 1980 recharged: VIP 7
            host.Run("wait City/Buildings/ShopVip");
            host.Run("click City/Buildings/ShopVip");
            host.Run("wait 21780/25000");
            // the section's gift (8001) holds the hero's card and no soul stones: no goods icon beside the hero
            Assert.DoesNotContain(host.Run("screen"), l => l.Contains(shop + "/Icon"));

            host.Run("click " + shop + "/SkillUIItem");
            host.Run("wait GameUI2/UILayer_2/ui_Shop_Vip_HeroSkills(Clone)/Descs[0]");
            host.Run("click GameUI2/UILayer_2/ui_Shop_Vip_HeroSkills(Clone)/CloseButton");
            host.Run("wait !GameUI2/UILayer_2/ui_Shop_Vip_HeroSkills(Clone)");

            // not reached: the prompt, then the recharge panel
            host.Run("click " + shop + "/ButtonBuy");
            // The prompt names the shortfall: 25000 − 21780 = 3220.
            host.Run("wait " + string.Format(Text("shop_recommend_pop"), 25000 - 21780));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            host.Run("wait GameUI2/UILayer_2/ui_Charge(Clone)");
            // State 1: the section is not reached and its reward is not claimed.
            Assert.Equal(1, Read(server, w => w.Players[account].section.state));

            // Two more payments give 21780 + 2 × 1980 = 25740, which is at least 25000, so the
            // section is reached.
            server.World.CompletePayment(account, 5);
            server.World.CompletePayment(account, 5);
            host.Run("click GameUI2/UILayer_2/ui_Charge(Clone)/ButtonClose");
            host.Run("wait !GameUI2/UILayer_2/ui_Charge(Clone)");
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + shop);

            // from VIP 7 the VIP pop-up's button opens the VIP shop too; now reached, the reward is claimed
            host.Run("click UIMain/InfoExtra/btn_vip");
            host.Run("wait GameUI2/UILayer_1/ui_Charge_Vip(Clone)/ButtonLisbets");
            host.Run("click GameUI2/UILayer_1/ui_Charge_Vip(Clone)/ButtonLisbets");
            host.Run("wait 25740/25000");
            // Opened from the VIP pop-up, the shop sits on another layer, so its path is looked up
            // again.
            shop = Panel(host, "ui_Shop_Vip(Clone)");
            host.Run("click " + shop + "/ButtonBuy");
            host.Run("wait " + shop + "/ButtonTextClaimed");
            Assert.Contains("  " + shop + "/ButtonTextClaimed = " + Text("shop_claimed"), host.Run("screen"));
            // State 2: claimed. Gift 8001 must now be among the player's goods.
            Assert.Equal(2, Read(server, w => w.Players[account].section.state));
            Assert.Contains(Read(server, w => w.Players[account].goods), g => g.goods_tid == 8001);
        });
    }

    [Fact]
    public void VipPrivilegesAndTheDailyGiftTakenOnceAndAVipGiftPackBought()
    {
        InCity("vip", (server, host, account) =>
        {
            const string vip = "GameUI2/UILayer_1/ui_Charge_Vip(Clone)", award = "GameUI2/UILayer_2/ui_AwardPanel(Clone)";
            int coin = Read(server, w => w.Players[account].player.coin), gold = Read(server, w => w.Players[account].player.gold);
            host.Run("click UIMain/InfoExtra/btn_vip");
            host.Run("wait " + string.Format(Text("charge_vip1_awards"), 1));
            var screen = host.Run("screen");
            Assert.Contains("  " + vip + "/VipCurrent = 1", screen);
            Assert.Contains("  " + vip + "/ProgressText = 0/240", screen);
            Assert.Contains("  " + vip + "/VipCurrentDesc = 每日可购买体力3次\\n每日可点金7次\\n开启扫荡功能，每日领取VIP礼包\\n", screen);
            host.Run("click " + vip + "/ButtonRight");
            host.Run("wait 开启多次扫荡");

            // the daily gift (gift 8002 of VIP 1), then a second take the same day
            host.Run("click " + vip + "/ButtonGetAward");
            host.Run("wait " + award + "/Title");
            Assert.Contains("  " + award + "/Title = " + Text("vip_gift_title"), host.Run("screen"));
            // VIP 1's daily gift is worth 5000 coin. The second take that day is refused and the
            // coin stays at +5000.
            Assert.Equal(coin + 5000, Read(server, w => w.Players[account].player.coin));
            host.Run("click " + award + "/Button");
            host.Run("wait !" + award);
            host.Run("click " + vip + "/ButtonGetAward");
            host.Run("wait 奖励已领取");
            Assert.Equal(coin + 5000, Read(server, w => w.Players[account].player.coin));

            // the gift-shop tab: VIP 1 buys the VIP gift pack for 60 gold
            host.Run("click ui_Static(Clone)/Masks/Mask2");
            host.Run("wait !" + vip);
            host.Run("click UIMain/Infos/Gold/btn_addgold");
            host.Run("click " + Charge + "/TabButton/Vip");
            host.Run("wait " + Charge + "/Tabs/Vip/Content/ui_Charge_GiftShopItem(Clone)/ButtonClaim");
            Assert.Contains("  " + Charge + "/Tabs/Vip/Content/ui_Charge_GiftShopItem(Clone)/Price = 60", host.Run("screen"));
            host.Run("click " + Charge + "/Tabs/Vip/Content/ui_Charge_GiftShopItem(Clone)/ButtonClaim");
            host.Run("wait " + award + "/Title");
            Assert.Equal(gold - 60, Read(server, w => w.Players[account].player.gold));
            Assert.Equal(coin + 5000 + 5000, Read(server, w => w.Players[account].player.coin));   // the pack's contents (gift 8002), as its award shows
            // A single purchase uses up the pack's stock in the VIP gift shop.
            Assert.Equal(0, Read(server, w => w.Players[account].shops.First(x => x.shop_id == (int)ShopID.VipGift).shop_goods[0].num));
            host.Run("wait " + (gold - 60));
        });
    }

    [Fact]
    public void AccumulatedAndConsecutiveRechargeRewardsAreClaimedOnceReached()
    {
        InCity("acc", (server, host, account) =>
        {
            const string award = "GameUI2/UILayer_2/ui_AwardPanel(Clone)";
            int coin = Read(server, w => w.Players[account].player.coin);
            host.Run("click UIMain/Infos/Gold/btn_addgold");
            host.Run("click " + Charge + "/TabButton/Acc");
            host.Run("wait 2000钻石");
            var screen = host.Run("screen");
            Assert.Contains("  " + ItemOf(screen, "TextTitle", "累计充值\\n100钻石") + "/Content/ui_Charge_GoodsItem(Clone)/Count = 10000", screen);

            // the seed has recharged 150: 500 is not reached, 100 is claimed once
            host.Run("click " + ItemOf(screen, "TextTitle", "累计充值\\n500钻石") + "/ButtonGetAward");
            host.Run("wait 没有可领取的奖励");
            // The refusal's answer redraws the list. Item paths are read again from a fresh screen
            // after the redraw.
            Thread.Sleep(500);   // the answer's charge state redraws the list
            host.Run("click " + ItemOf(host.Run("screen"), "TextTitle", "累计充值\\n100钻石") + "/ButtonGetAward");
            host.Run("wait " + award + "/Title");
            Assert.Contains("  " + award + "/Title = " + Text("charge_label_acc"), host.Run("screen"));
            // The 100 tier's reward is 10000 coin and is recorded as tier 1. The second claim
            // changes nothing.
            Assert.Equal(coin + 10000, Read(server, w => w.Players[account].player.coin));
            Assert.Equal(new[] { 1 }, Read(server, w => w.Players[account].charge.acc_awards_got.ToArray()));
            host.Run("click " + award + "/Button");
            host.Run("wait !" + award);
            host.Run("click " + ItemOf(host.Run("screen"), "TextTitle", "累计充值\\n100钻石") + "/ButtonGetAward");
            host.Run("wait 奖励已领取");
            Assert.Equal(coin + 10000, Read(server, w => w.Players[account].player.coin));

            // consecutive: one day recharged, the first day's reward
            host.Run("click " + Charge + "/TabButton/Cont");
            host.Run("wait " + string.Format(Text("charge_contitem_label"), 1));
            screen = host.Run("screen");
            host.Run("click " + ItemOf(screen, "TextTitle", string.Format(Text("charge_contitem_label"), 1)) + "/ButtonGetAward");
            host.Run("wait " + award + "/Title");
            Assert.Contains("  " + award + "/Title = " + Text("charge_label_cont"), host.Run("screen"));
            // The first consecutive day's reward adds 5000, so coin + 15000 in all.
            Assert.Equal(coin + 15000, Read(server, w => w.Players[account].player.coin));
            Assert.Equal(new[] { 1 }, Read(server, w => w.Players[account].cont_awards_got.ToArray()));
        });
    }

    [Fact]
    public void AGiftCodeGivesItsRewardOnceAndAUsedUnknownOrEmptyCodeIsRefused()
    {
        InCity("giftcode", (server, host, account) =>
        {
            const string award = "GameUI2/UILayer_2/ui_AwardPanel(Clone)", card = Charge + "/Tabs/GiftCard";
            int coin = Read(server, w => w.Players[account].player.coin);
            host.Run("click UIMain/Infos/Gold/btn_addgold");
            host.Run("click " + Charge + "/TabButton/GiftCard");
            host.Run("wait " + Text("charge_gift_empty"));
            host.Run("type " + card + "/CardText WELCOME");
            host.Run("click " + card + "/OK_Btn");
            host.Run("wait " + award + "/Title");
            var screen = host.Run("screen");
            Assert.Contains("  " + award + "/Title = " + Text("charge_gift_get"), screen);
            Assert.Contains("  " + award + "/Awards/ui_AwardItem(Clone)/Count = x10000", screen);
            Assert.Equal(coin + 10000, Read(server, w => w.Players[account].player.coin));
            Assert.Contains("WELCOME", Read(server, w => w.Players[account].gift_cards));
            host.Run("click " + award + "/Button");
            host.Run("wait !" + award);

            // A used code, an unknown code and an empty code all give the same message. Waiting
            // for it to disappear keeps the next code's wait from matching the previous message.
            foreach (var code in new[] { "WELCOME", "NOSUCHCODE", "" })
            {
                host.Run("type " + card + "/CardText " + code);
                host.Run("click " + card + "/OK_Btn");
                host.Run("wait 礼包码无效或已使用");
                host.Run("wait !礼包码无效或已使用");
            }
            Assert.Equal(coin + 10000, Read(server, w => w.Players[account].player.coin));
        });
    }

    [Fact]
    public void FirstRechargeGiftIsClaimedOnceRecharged()
    {
        InCity("first", (server, host, account) =>
        {
            const string rank = "GameUI2/UILayer_2/ui_RankActivity(Clone)";
            int coin = Read(server, w => w.Players[account].player.coin);
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_rankactivity");
            host.Run("wait " + rank + "/First/ButtonAward");
            // The first-recharge page lists two award items, each with a count of 5.
            Assert.Equal(2, host.Run("screen").Count(l => l.StartsWith("  " + rank + "/First/UIAwardItemContainer/") && l.EndsWith("/Count = 5")));

            // the seed has recharged: the gift (8001, with a hero card) is claimed; the hero card's panel opens over the award
            // panel in a layer of its own, uses the card and shows its hero with the button that closes it
            const string card = "GameUI2/UILayer_4/ui_CardAcquired(Clone)";
            host.Run("click " + rank + "/First/ButtonAward");
            host.Run("wait " + card + "/HeroContainer/Button");
            host.Run("click " + card + "/HeroContainer/Button");
            host.Run("wait " + Text("charge_label_first"));
            Assert.Equal(2, Read(server, w => w.Players[account].first_charge_state));
            // The first-recharge gift adds 20000 coin, and state 2 means it has been claimed.
            Assert.Equal(coin + 20000, Read(server, w => w.Players[account].player.coin));
            // its hero card (7005): the card panel used it, so the card became its hero on the server
            Until(() => Read(server, w => w.Players[account].heroes.Any(h => h.hero_tid == 1005) && w.Players[account].goods.All(g => g.goods_tid != 7005)));
        });
    }

    // The first-recharge page's recharge button: the ranking panel closes and the recharge panel opens.
    [Fact]
    public void FirstRechargePageSendsToTheRechargePanel()
    {
        InCity("firstgo", (server, host, account) =>
        {
            const string rank = "GameUI2/UILayer_2/ui_RankActivity(Clone)";
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click UIMain/Menu/Buttons/btn_rankactivity");
            host.Run("wait " + rank + "/First/ButtonGoCharge");
            host.Run("click " + rank + "/First/ButtonGoCharge");
            host.Run("wait !" + rank);
            host.Run("wait 300钻石");
            Assert.Contains(host.Run("screen"), l => l.StartsWith("panel ") && l.EndsWith("/ui_Charge(Clone)"));
        });
    }
}
