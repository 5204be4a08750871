/*
 * Drives a running client through the main city's daily features and checks each outcome in two
 * places: the screen lines the client reports and the server's state for the player. Each test
 * runs inside InCity with its own named seed, which hands it the server, the client host and the
 * account. The test reads that account's state through server.World.Players. Three helpers carry
 * the shared steps: Menu opens a feature from the main menu, TakeAward captures and closes the
 * award pop-up, and Item finds a grid item by its text. Commands go to the client as strings and
 * run one after another, so each step waits for the screen that the next one needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Shared;

// The daily jobs from the main city as a player runs them: sign-in, quests, the to-do list, the login-days gift, the
// lucky wheel, the ranking activities, mail and the leaderboards, and the main menu's red dots.
public class DailyTests
{
    // The award pop-up opens on a layer of its own over the pop-up that asked for it.
    const string Award = "GameUI2/UILayer_2/ui_AwardPanel(Clone)";

    /// <summary>
    /// Clicks MainButton before the named entry under UIMain/Menu/Buttons; every test that opens a
    /// feature through the menu relies on this two-click order.
    /// </summary>
    static void Menu(HostProcess host, string button)
    {
        host.Run("click UIMain/Menu/MainButton");
        host.Run("click UIMain/Menu/Buttons/" + button);
    }

    // Waits for the award pop-up, returns the screen with it and closes it.
    static List<string> TakeAward(HostProcess host)
    {
        // The screen is captured while the pop-up is still open, so callers can assert on its
        // title and items. The final wait for its absence keeps a later TakeAward from matching
        // this same pop-up.
        host.Run("wait " + Award + "/Button");
        var screen = host.Run("screen");
        host.Run("click " + Award + "/Button");
        host.Run("wait !" + Award);
        return screen;
    }

    // The path of the list item whose text at `field` reads `text` (grids reuse their items, so the order changes).
    static string Item(List<string> screen, string field, string text)
    {
        // Single throws unless exactly one line ends with that field and text, so duplicate texts
        // in a grid fail the test. The substring removes "/", the field, " = " and the text, which
        // together are 4 characters plus both lengths. For example, "A/B/Title = Hi" is 14 long,
        // and 14 - 5 - 2 - 4 leaves "A/B".
        var line = screen.Single(l => l.EndsWith("/" + field + " = " + text));
        return line.Trim().Substring(0, line.Trim().Length - field.Length - text.Length - 4);
    }

    [Fact]
    public void SignInSignsTodayPatchesMissedDaysForGoldAndOpensTheReachedChest()
    {
        InCity("sign", (server, host, account) =>
        {
            const string sign = "GameUI2/UILayer_1/ui_Sign(Clone)";
            var ps = server.World.Players[account];
            // refreshes counts how many times the sign grid has been refilled by a server answer.
            // Its parity picks which way the day items run.
            int today = DateTime.Today.Day, refreshes = 0;
            // the grid reuses its day items last in, first out: after each refresh the days run the other way round
            Func<int, string> day = d =>
            {
                // On an even refresh, day d is item d-1; on an odd refresh, it is item 30-d. For
                // example, day 10 is "#9" before the first refresh and "#20" after it. Index 0 is
                // the item that carries no "#" suffix.
                int i = refreshes % 2 == 0 ? d - 1 : 30 - d;
                return "click " + sign + "/Content/ui_SignItem(Clone)" + (i > 0 ? "#" + i : "");
            };
            Menu(host, "btn_sign");
            // Substring(6) drops "click " so the same path can be waited on.
            host.Run("wait " + day(today).Substring(6));
            host.Run(day(today));
            Assert.Contains("  " + Award + "/Title = " + Text("sign_awards_tint"), TakeAward(host));
            // The sign answer refills the grid, so later day clicks must use the reversed order.
            refreshes++;
            host.Run("wait " + string.Format(Text("sign_times"), 1));
            Assert.Equal(new[] { today }, ps.sign.sign_days);

            // today again: already signed, nothing is sent; missed days are patched for their cost in gold
            host.Run(day(today));
            // Only days before today can be patched, and at most 4 of them. With today's sign this
            // gives at most 5 signs, which is the count the first chest needs. For example, on the
            // 3rd of the month there are 2 patches and 3 signs in all.
            int patches = Math.Min(4, today - 1), gold = ps.player.gold;
            for (int d = 1; d <= patches; d++)
            {
                // Reads this month's sign-table row for day d to learn the patch cost in gold and
                // the day's reward.
                var row = server.World.Rows("sign").First(r => GameServer.World.Int(r, "month") == DateTime.Today.Month && GameServer.World.Int(r, "day") == d);
                // won is the row's num only when goods_tid is 2. The test then counts that reward
                // as gold coming back, so the net change is won minus cost.
                int cost = GameServer.World.Int(row, "cost"), won = GameServer.World.Int(row, "goods_tid") == 2 ? GameServer.World.Int(row, "num") : 0;
                host.Run(day(d));
                host.Run("wait " + string.Format(Text("sign_patch_tint"), cost));
                // Confirms the cost box; without this click no patch request is made.
                host.Run("click ui_Static(Clone)/MessageBox/ButtonOk");
                TakeAward(host);
                refreshes++;
                host.Run("wait " + string.Format(Text("sign_times"), d + 1));
                // The compound assignment updates the running gold before the comparison. For
                // example, a cost of 10 and a won of 5 leave gold 5 lower on each pass.
                Assert.Equal(gold += won - cost, ps.player.gold);
            }
            // Today's sign plus every patch must be counted once on the server.
            Assert.Equal(patches + 1, ps.sign.sign_times);
            Assert.Equal(patches + 1, ps.sign.sign_days.Count);

            // a chest not reached only shows what it holds; the reached one (5 signs) is opened on the server
            host.Run("click " + sign + "/Chests/Chest2/UIItem");
            Assert.Contains("  " + Award + "/Title = " + Text("sign_treasure_tint"), TakeAward(host));
            Assert.Empty(ps.sign.gift_got_list);
            // Before the 5th of the month there are too few days to reach the first chest, so the
            // test ends here.
            if (patches < 4) return;
            host.Run("wait " + string.Format(Text("sign_times"), 5));
            int coin = ps.player.coin;
            host.Run("click " + sign + "/Chests/Chest1/UIItem");
            var screen = TakeAward(host);
            Assert.Contains("  " + Award + "/Title = " + Text("sign_treasure_tint3"), screen);
            Assert.Equal(new[] { 1 }, ps.sign.gift_got_list);
            // The award count must match the coin change exactly, which ties the pop-up to the
            // server's grant.
            Assert.Contains("  " + Award + "/Awards/ui_AwardItem(Clone)/Count = x" + (ps.player.coin - coin), screen);
        });
    }

    [Fact]
    public void MailOpensMarkedReadAndItsAttachmentsAreTakenOnce()
    {
        InCity("mail", (server, host, account) =>
        {
            const string box = "GameUI2/UILayer_1/ui_Mailbox(Clone)", mail = "GameUI2/UILayer_1/ui_MailboxContent(Clone)";
            var ps = server.World.Players[account];
            // The first mail is the one with attachments. The goods count is summed over all
            // stacks of its first attachment's type.
            var gift = ps.mails[0];
            int gold = ps.player.gold, coin = ps.player.coin, goods = ps.goods.Where(g => g.goods_tid == gift.mail_goods[0].goods_tid).Sum(g => g.num);
            Menu(host, "btn_mailbox");
            // Waiting for item #1 ensures that both mail items are shown before the order is
            // checked.
            host.Run("wait " + box + "/Content/ui_MailboxItem(Clone)#1");
            var screen = host.Run("screen");
            Assert.Contains("  " + box + "/Content/ui_MailboxItem(Clone)/Title = " + gift.title, screen);
            Assert.Contains("  " + box + "/Content/ui_MailboxItem(Clone)#1/Title = " + ps.mails[1].title, screen);

            host.Run("click " + box + "/Content/ui_MailboxItem(Clone)");
            host.Run("wait " + gift.content);
            screen = host.Run("screen");
            Assert.Contains("  " + mail + "/Button/ButtonLabel = " + Text("mail_receive"), screen);
            Assert.Contains("  " + mail + "/MailContent/Attachments/Awards/ui_AwardItem(Clone)/Count = x" + gift.coin, screen);
            // Opening a mail is enough for the server to mark it read; Until polls for this
            // because the update arrives asynchronously.
            Until(() => gift.is_read == 1);
            host.Run("click " + mail + "/Button");
            host.Run("wait !" + mail);
            // The HUD is expected to show the new coin total as text. Waiting for it confirms that
            // the claim has reached the client.
            host.Run("wait " + (coin + gift.coin));
            Assert.Equal(gold + gift.gold, ps.player.gold);
            Assert.Equal(goods + gift.mail_goods[0].goods_num, ps.goods.Where(g => g.goods_tid == gift.mail_goods[0].goods_tid).Sum(g => g.num));
            // Taking the attachments removes the mail from the server's list, and its list item
            // disappears too.
            Assert.DoesNotContain(gift, ps.mails);
            screen = host.Run("screen");
            Assert.Contains("  UIMain/Infos/Gold/Text = " + ps.player.gold, screen);
            Assert.DoesNotContain(screen, l => l.EndsWith("/Title = " + gift.title));

            // a mail without attachments only closes: nothing more is given
            host.Run("click " + Item(screen, "Title", ps.mails[0].title));
            host.Run("wait " + ps.mails[0].content);
            Assert.Contains("  " + mail + "/Button/ButtonLabel = " + Text("system_close"), host.Run("screen"));
            host.Run("click " + mail + "/Button");
            host.Run("wait !" + mail);
            Assert.Equal(gold + gift.gold, ps.player.gold);
            // Single also checks that exactly one mail is left.
            Until(() => ps.mails.Single().is_read == 1);
        });
    }

    [Fact]
    public void AFinishedQuestIsClaimedAndTheNextStartsAnUnfinishedAchievementIsNot()
    {
        InCity("task", (server, host, account) =>
        {
            const string target = "GameUI2/UILayer_1/ui_TaskTarget(Clone)", achievement = "GameUI2/UILayer_1/ui_TaskAchievement(Clone)";
            var ps = server.World.Players[account];
            int coin = ps.player.coin, gold = ps.player.gold;
            Menu(host, "btn_task");
            host.Run("wait " + target + "/Content/ui_TaskItem(Clone)");
            var screen = host.Run("screen");
            Assert.Contains("  " + target + "/Content/ui_TaskItem(Clone)/TaskName = 初出茅庐", screen);
            // The starting quest is already complete, which is why clicking it claims at once.
            Assert.Contains("  " + target + "/Content/ui_TaskItem(Clone)/TaskCount = 1/1", screen);
            host.Run("click " + target + "/Content/ui_TaskItem(Clone)");
            screen = TakeAward(host);
            Assert.Contains("  " + Award + "/Title = " + string.Format(Text("task_awards_tint"), "初出茅庐"), screen);
            // The second award item (#1) carries the 1000 coins that the next assertion checks on
            // the server.
            Assert.Contains("  " + Award + "/Awards/ui_AwardItem(Clone)#1/Count = x1000", screen);
            Assert.Equal(coin + 1000, ps.player.coin);
            // Claiming quest 101 replaces it with 102; achievement 201 stays in the list.
            Assert.Equal(new[] { 102, 201 }, ps.tasks.Select(t => t.task_id).OrderBy(id => id));
            // The list shows the follow-up quest only after the server's answer, at 0/1 progress.
            host.Run("wait 强盗克星");
            Assert.Contains("  " + target + "/Content/ui_TaskItem(Clone)/TaskCount = 0/1", host.Run("screen"));
            host.Run("click " + target + "/ButtonClose");
            host.Run("wait !" + target);

            // an unfinished achievement (4/10) is not claimed
            Menu(host, "btn_achievement");
            host.Run("wait " + achievement + "/Content/ui_TaskItem(Clone)");
            Assert.Contains("  " + achievement + "/Content/ui_TaskItem(Clone)/TaskCount = 4/10", host.Run("screen"));
            host.Run("click " + achievement + "/Content/ui_TaskItem(Clone)");
            // The check runs right after the click, with no wait: no award panel line may be
            // present.
            Assert.DoesNotContain(host.Run("screen"), l => l.StartsWith("panel " + Award));
            Assert.Equal(gold, ps.player.gold);
            // State 0 means the achievement is left unclaimed on the server.
            Assert.Equal(0, ps.tasks.Single(t => t.task_id == 201).state);
        });
    }

    [Fact]
    public void ADoneToDoIsFinishedForPointsTheReachedChestIsTakenAndGoOpensItsPanel()
    {
        InCity("todo", (server, host, account) =>
        {
            const string todo = "GameUI2/UILayer_1/ui_ToDoList(Clone)";
            var ps = server.World.Players[account];
            int coin = ps.player.coin, points = ps.activity.act_value;
            Menu(host, "btn_todolist");
            // Waiting for item #4 makes sure at least five activities are listed before the items
            // are searched.
            host.Run("wait " + todo + "/Content/ui_TodolistItem(Clone)#4");
            var screen = host.Run("screen");
            Assert.Contains("  " + todo + "/TotalScore = " + points, screen);
            Assert.Contains("  " + Item(screen, "TaskName", "冒险") + "/TaskCount = 3/3", screen);
            // The lines are trimmed because buttons are listed as "button path"; before any claim
            // there is no chest button.
            Assert.DoesNotContain("button " + todo + "/AwardBtn", screen.Select(l => l.Trim()));

            // an activity not done yet is not finished
            host.Run("click " + Item(screen, "TaskName", "精英挑战"));
            host.Run("click " + Item(screen, "TaskName", "冒险"));
            screen = TakeAward(host);
            Assert.Contains("  " + Award + "/Title = " + string.Format(Text("task_awards_tint"), "冒险"), screen);
            // Activity 1 moves to state 2 once it is finished; activity 2 stays at 0.
            Assert.Equal(2, ps.todolist.Single(a => a.activity_id == 1).state);
            Assert.Equal(0, ps.todolist.Single(a => a.activity_id == 2).state);
            Assert.Equal(points + 10, ps.activity.act_value);
            Assert.Equal(coin + 2000, ps.player.coin);

            // 20 points reach the first chest
            host.Run("wait " + todo + "/AwardBtn");
            Assert.Contains("  " + todo + "/TotalScore = " + (points + 10), host.Run("screen"));
            // Counts goods 2001 over all stacks, since the chest adds 2 and they may stack.
            int goods = ps.goods.Where(g => g.goods_tid == 2001).Sum(g => g.num);
            host.Run("click " + todo + "/AwardBtn");
            screen = TakeAward(host);
            Assert.Contains("  " + Award + "/Title = " + Text("todolist_award_title"), screen);
            Assert.Equal(new[] { 1 }, ps.activity.award_id_list);
            Assert.Equal(goods + 2, ps.goods.Where(g => g.goods_tid == 2001).Sum(g => g.num));

            // an activity's Go opens its module's panel (Midas: module 60)
            host.Run("wait " + todo + "/Content/ui_TodolistItem(Clone)#4");
            host.Run("click " + Item(host.Run("screen"), "TaskName", "点金手") + "/ButtonItem");
            host.Run("wait GameUI2/UILayer_1/ui_Midas(Clone)/ButtonUse");
        });
    }

    [Fact]
    public void TheLoginDaysGiftOfADayIsTakenOnceAndTodaysUnpaidOneLinksToRecharge()
    {
        InCity("daylogin", (server, host, account) =>
        {
            const string gift = "GameUI2/UILayer_2/ui_DayLogin(Clone)";
            var ps = server.World.Players[account];
            int coin = ps.player.coin;
            host.Run("click UIMain/DayLogin");
            host.Run("wait " + gift + "/PayBtn/PayText");
            var screen = host.Run("screen");
            Assert.Contains("  " + gift + "/PayBtn/PayText = " + Text("day_login_pay_btn"), screen);
            // today's recharge (none yet) against today's gift's amount
            Assert.Contains("  " + gift + "/Gold = 0/" + Table("day_login")["rules"][ps.day_login_day - 1]["gold"], screen);

            // day 1 was logged in and not taken yet
            host.Run("click " + gift + "/Tabs/Day1");
            // Once Day1 is chosen, the claim label appears, and PayBtn then claims instead of
            // linking to recharge.
            host.Run("wait " + Text("endless_claimreward"));
            host.Run("click " + gift + "/PayBtn");
            screen = TakeAward(host);
            Assert.Contains("  " + Award + "/Title = " + Text("lucky_award_panel_title"), screen);
            Assert.Contains("  " + Award + "/Awards/ui_AwardItem(Clone)/Count = x10000", screen);
            Assert.Equal(2, ps.day_login.Single(d => d.day == 1).state);
            Assert.Equal(coin + 10000, ps.player.coin);

            // taken: its tab is off, today's stays chosen; today's button opens the recharge panel
            host.Run("wait !" + Text("endless_claimreward"));
            host.Run("click " + gift + "/Tabs/Day1");
            Assert.Contains("  " + gift + "/PayBtn/PayText = " + Text("day_login_pay_btn"), host.Run("screen"));
            host.Run("click " + gift + "/PayBtn");
            host.Run("wait GameUI2/UILayer_2/ui_Charge(Clone)/ButtonClose");
            // Day 2 is left untouched at state 0.
            Assert.Equal(0, ps.day_login.Single(d => d.day == 2).state);
        });
    }

    [Fact]
    public void TheLuckyWheelTurnsForItsPriceGivesTheDrawnPrizeAndAReachedStarAward()
    {
        InCity("lucky", (server, host, account) =>
        {
            const string wheel = "GameUI2/UILayer_2/ui_Thanksgiving(Clone)";
            var ps = server.World.Players[account];
            int stars = ps.lucky.star, gold = ps.player.gold;
            host.Run("click UIMain/Lucky");
            host.Run("wait " + wheel + "/Gold");
            var screen = host.Run("screen");
            // The label is formatted with 0 and 1, meaning no free turn is left out of one.
            Assert.Contains("  " + wheel + "/FreeText = " + string.Format(Text("lucky_free_lable"), 0, 1), screen);
            Assert.Contains("  " + wheel + "/StarTotle = " + stars, screen);
            // The wheel's price is read from the screen as the text after " = ". This keeps the
            // gold check independent of the table's value.
            int cost = int.Parse(screen.Single(l => l.StartsWith("  " + wheel + "/Gold = ")).Split(" = ")[1]);

            // the free turn is used: a turn for the gold the wheel shows, and the prize the server drew and gave
            host.Run("click " + wheel + "/StartBtn");
            screen = TakeAward(host);
            Assert.Contains("  " + Award + "/Title = " + Text("lucky_award_panel_title"), screen);
            // The prize is drawn by the server, so gold is expected only when the 50 item is
            // shown.
            int won = screen.Contains("  " + Award + "/Awards/ui_AwardItem(Clone)/Count = x50") ? 50 : 0;   // the gold prize
            Assert.Equal(gold - cost + won, ps.player.gold);
            // The server's times counter must show 2 after this one turn.
            Assert.Equal(2, ps.lucky.times);
            Assert.Equal(stars + 1, ps.lucky.star);
            Assert.Contains("  " + wheel + "/StarTotle = " + (stars + 1), host.Run("screen"));

            // 30 stars are not reached: the server's answer is shown; 10 are, and that award is given once
            host.Run("click " + wheel + "/GetAwardBtn[1]");
            // The refusal text is the desc of row 18 in the server_error table.
            host.Run("wait " + server.World.Row("server_error", "id", 18)["desc"]);
            int coin = ps.player.coin;
            host.Run("click " + wheel + "/GetAwardBtn[0]");
            Assert.Contains("  " + Award + "/Awards/ui_AwardItem(Clone)/Count = x20000", TakeAward(host));
            // The 10-star award is recorded once, as id 1.
            Assert.Equal(new[] { 1 }, ps.lucky_awards);
            Assert.Equal(coin + 20000, ps.player.coin);
        });
    }

    [Fact]
    public void ARankingActivitysReachedRewardIsClaimedOnce()
    {
        InCity("rankact", (server, host, account) =>
        {
            const string act = "GameUI2/UILayer_2/ui_RankActivity(Clone)";
            var ps = server.World.Players[account];
            int rank = server.World.Rule("rank_activity_rank", 3), gold = ps.player.gold;
            Menu(host, "btn_rankactivity");
            host.Run("wait " + act + "/Tabs/Level");
            host.Run("click " + act + "/Tabs/Level");
            host.Run("wait " + act + "/Obj/MyRank");
            var screen = host.Run("screen");
            Assert.Contains("  " + act + "/Desc = " + Text("rank_activity_level_desc"), screen);
            // The rank shown must match the rank the server rules give.
            Assert.Contains("  " + act + "/Obj/MyRank = " + string.Format(Text("rank_my_rank"), rank), screen);
            // the one tier the rank reaches (2-3 of the level activity: award 2) has the claim button
            var claim = screen.Single(l => l.EndsWith("/AwardBtn")).Trim().Substring("button ".Length);
            host.Run("click " + claim);
            Assert.Contains("  " + Award + "/Awards/ui_AwardItem(Clone)/Count = x300", TakeAward(host));
            // Claiming records tier 2 on the server.
            Assert.Equal(new[] { 2 }, ps.rank_awards);
            Assert.Equal(gold + 300, ps.player.gold);

            // claimed: no button on that activity any more; the battle-force activity's is still there
            host.Run("wait " + act + "/First/ButtonAward");   // the states asked again: back on the first tab
            host.Run("click " + act + "/Tabs/Level");
            // The Level tab no longer lists any claim button.
            Assert.DoesNotContain(host.Run("screen"), l => l.EndsWith("/AwardBtn"));
            host.Run("click " + act + "/Tabs/Power");
            host.Run("wait " + act + "/Obj/Grid/ui_RankActivityItem(Clone)#1/AwardBtn");
        });
    }

    [Fact]
    public void LeaderboardsListEachTabFromTheServerAndARowShowsThatPlayersCard()
    {
        InCity("rank", (server, host, account) =>
        {
            const string board = "GameUI2/UILayer_1/ui_RankInfo(Clone)", rows = board + "/RankContainer/Top20Ranks/";
            // The NPC with the highest force is expected on the force board, and its rows are
            // checked against its fields.
            var wolf = server.World.Seed.npcs.OrderByDescending(n => n.force).First();
            Menu(host, "btn_rank");
            host.Run("wait " + rows + "ui_RankItem(Clone)");
            var screen = host.Run("screen");
            // The default tab's first item must show that NPC's win count with 0 as the second
            // value.
            Assert.Contains("  " + rows + "ui_RankItem(Clone)/TextDesc = " + string.Format(Text("rank_text_wintime"), wolf.succ_times, 0), screen);
            Assert.Contains("  " + board + "/RankContainer/MyName = " + server.World.Players[account].player.nick, screen);

            host.Run("click " + board + "/Tabs/Force");
            host.Run("wait " + string.Format(Text("rank_text_fight"), wolf.force));
            screen = host.Run("screen");
            // Found by name, because the force tab reuses the grid's items in another order.
            var row = Item(screen, "TextName", wolf.nick);
            Assert.Contains("  " + row + "/TextDesc = " + string.Format(Text("rank_text_fight"), wolf.force), screen);
            // Every seed NPC plus the player must appear as a row.
            Assert.Equal(server.World.Seed.npcs.Count + 1, screen.Count(l => l.StartsWith("  " + rows) && l.Contains("/TextName = ")));

            // the row's player: the card with his level and line-up from the server
            host.Run("click " + row);
            host.Run("wait " + board + "/ui_ArenaPlayerTip(Clone)/TextName");
            screen = host.Run("screen");
            Assert.Contains("  " + board + "/ui_ArenaPlayerTip(Clone)/TextName = " + wolf.nick, screen);
            Assert.Contains("  " + board + "/ui_ArenaPlayerTip(Clone)/TextLevel = " + wolf.level, screen);
            // There must be one hero level line for each hero in the NPC's line-up.
            Assert.Equal(wolf.heros.Count, screen.Count(l => l.Contains("/ui_ArenaPlayerTip(Clone)/Heroes/") && l.Contains("/TextLevel = ")));
        });
    }

    [Fact]
    public void RedDotsShowWhatWaitsAndClearWhenItIsDone()
    {
        InCity("dots", (server, host, account) =>
        {
            const string dot = "/TrackPoint", buttons = "UIMain/Menu/Buttons/";
            const string sign = "GameUI2/UILayer_1/ui_Sign(Clone)", box = "GameUI2/UILayer_1/ui_Mailbox(Clone)", mail = "GameUI2/UILayer_1/ui_MailboxContent(Clone)";
            const string target = "GameUI2/UILayer_1/ui_TaskTarget(Clone)";
            // not signed today, unread mail, a finished quest, done activities (and others of the seed); no achievement is finished
            host.Run("wait UIMain/Menu/MainButton" + dot);
            host.Run("click UIMain/Menu/MainButton");
            foreach (var b in new[] { "btn_sign", "btn_mailbox", "btn_task", "btn_todolist" }) host.Run("wait " + buttons + b + dot);
            // The seed has no finished achievement, so that button must show no dot.
            host.Run("wait !" + buttons + "btn_achievement" + dot);
            host.Run("wait UIMain/InfoExtra/btn_vip" + dot);

            host.Run("click " + buttons + "btn_sign");
            // On a first open the grid has not been refilled yet, so today is item Day-1.
            host.Run("wait " + sign + "/Content/ui_SignItem(Clone)#" + (DateTime.Today.Day - 1));
            host.Run("click " + sign + "/Content/ui_SignItem(Clone)#" + (DateTime.Today.Day - 1));
            TakeAward(host);
            host.Run("click " + sign + "/ButtonClose");
            host.Run("wait !" + sign);

            // both mails read (the gift's taken)
            host.Run("click UIMain/Menu/MainButton");
            host.Run("click " + buttons + "btn_mailbox");
            // ToList takes the titles before the loop because taking the gift's attachments
            // removes it from mails.
            foreach (var title in server.World.Players[account].mails.Select(x => x.title).ToList())
            {
                host.Run("wait " + title);
                host.Run("click " + Item(host.Run("screen"), "Title", title));
                host.Run("wait " + mail + "/Button");
                host.Run("click " + mail + "/Button");
                host.Run("wait !" + mail);
            }
            // Read flags are set on the server asynchronously, so Until polls for them.
            Until(() => server.World.Players[account].mails.All(x => x.is_read == 1));
            host.Run("click " + box + "/ButtonClose");
            host.Run("wait !" + box);

            host.Run("click UIMain/Menu/MainButton");
            host.Run("click " + buttons + "btn_task");
            host.Run("wait " + target + "/Content/ui_TaskItem(Clone)");
            host.Run("click " + target + "/Content/ui_TaskItem(Clone)");
            TakeAward(host);
            host.Run("click " + target + "/ButtonClose");
            host.Run("wait !" + target);

            host.Run("click UIMain/Menu/MainButton");
            // Sign, mail and quest are done, so their dots must be gone.
            foreach (var b in new[] { "btn_sign", "btn_mailbox", "btn_task" }) host.Run("wait !" + buttons + b + dot);
            // The to-do dot stays, and so does the main button's, which covers it.
            host.Run("wait " + buttons + "btn_todolist" + dot);
            host.Run("wait UIMain/Menu/MainButton" + dot);
        });
    }
}
