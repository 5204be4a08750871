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
    const string Charge = "GameUI2/UILayer_1/ui_Charge(Clone)";

    // The path of the grid item whose text at `leaf` reads `text` (as the screen lists it).
    static string ItemOf(List<string> screen, string leaf, string text)
    {
        var line = screen.First(l => l.EndsWith("/" + leaf + " = " + text));
        return line.Trim().Substring(0, line.Trim().Length - ("/" + leaf + " = " + text).Length);
    }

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
        });
    }

    [Fact]
    public void VipShopSendsToRechargeUntilTheSectionIsReachedThenItsRewardIsClaimed()
    {
        InCity("vipshop", (server, host, account) =>
        {
            const string shop = "GameUI2/UILayer_2/ui_Shop_Vip(Clone)";
            for (int i = 0; i < 11; i++) server.World.CompletePayment(account, 5);   // 11 x 1980 recharged: VIP 7
            host.Run("wait City/Buildings/ShopVip");
            host.Run("click City/Buildings/ShopVip");
            host.Run("wait 21780/25000");

            host.Run("click " + shop + "/SkillUIItem");
            host.Run("wait GameUI2/UILayer_2/ui_Shop_Vip_HeroSkills(Clone)/Descs[0]");
            host.Run("click GameUI2/UILayer_2/ui_Shop_Vip_HeroSkills(Clone)/CloseButton");
            host.Run("wait !GameUI2/UILayer_2/ui_Shop_Vip_HeroSkills(Clone)");

            // not reached: the prompt, then the recharge panel
            host.Run("click " + shop + "/ButtonBuy");
            host.Run("wait " + string.Format(Text("shop_recommend_pop"), 25000 - 21780));
            host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
            host.Run("wait GameUI2/UILayer_2/ui_Charge(Clone)");
            Assert.Equal(0, Read(server, w => w.Players[account].section.state == 2 ? 1 : 0));

            server.World.CompletePayment(account, 5);
            server.World.CompletePayment(account, 5);
            host.Run("click GameUI2/UILayer_2/ui_Charge(Clone)/ButtonClose");
            host.Run("wait !GameUI2/UILayer_2/ui_Charge(Clone)");
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + shop);
            host.Run("click City/Buildings/ShopVip");
            host.Run("wait 25740/25000");
            host.Run("click " + shop + "/ButtonBuy");
            host.Run("wait " + shop + "/ButtonTextClaimed");
            Assert.Contains("  " + shop + "/ButtonTextClaimed = " + Text("shop_claimed"), host.Run("screen"));
            Assert.Equal(2, Read(server, w => w.Players[account].section.state));
            Assert.Contains(Read(server, w => w.Players[account].goods), g => g.goods_tid == 8001);
        });
    }
}
