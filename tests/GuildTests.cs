/*
 * Exercises the chat channels, the blacklist and the guild panels end to end. Each test drives a
 * client HostProcess with text commands (click, type, hold, wait, screen) and then checks both the
 * client's screen lines and the server's World objects. Screen lines read as "  path = text", so
 * helpers such as Owner recover an object's path from the text it shows and build further clicks
 * from it. Shared helpers enter texts, join or create guilds and start a second client on the same
 * server. Idle waits before reading World state, so the asserts do not race a request that is
 * still pending.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using Xunit;
using static Shared;

// The chat channels, blacklist and guild jobs, each from the city as a player runs them in a Host.
public class GuildTests
{
    /// <summary>
    /// Most panels sit on UILayer_2. The manage panel, and the text pop-up it opens, sit on
    /// UILayer_3, so the default Input path does not reach that pop-up.
    /// </summary>
    const string Layer = "GameUI2/UILayer_2/";
    /// <summary>
    /// Each prefix ends in a slash so child names can be appended directly. Absence waits trim that
    /// slash to name the panel itself. Box lives under ui_Static rather than a panel layer.
    /// </summary>
    const string Finder = Layer + "ui_Guild(Clone)/", Create = Layer + "ui_GuildCreate(Clone)/", Mine = Layer + "ui_GuildMine(Clone)/",
        Input = Layer + "ui_ChangeGuildText(Clone)/", Box = "ui_Static(Clone)/MessageBox/";


    // The city asks for the player's guild on arrival; the answer to a later request (the chat opened and closed) comes after it.
    internal static void Settle(HostProcess host)
    {
        host.Run("click UIMain/Chat/ControlToggle");
        // Waiting for a seeded chat line shows that the chat request, sent after the arrival
        // request, has been answered, so the guild answer is already in.
        host.Run("wait Anyone for the tower?");
        host.Run("click UIMain/Chat/ControlToggle");
    }

    // Taps the button that opens the guild text pop-up (on the first panel layer, unless another is named), types the text
    // and confirms it.
    internal static void Enter(HostProcess host, string button, string text, string input = Input)
    {
        host.Run("click " + button);
        host.Run("type " + input + "TextInput " + text);
        host.Run("click " + input + "ButtonOK");
        // The "!" form waits until the pop-up path is gone, so the next command sees the confirmed
        // text applied.
        host.Run("wait !" + input.TrimEnd('/'));
    }

    // From the city: the Guild building, the finder's list, and the first guild (Iron Wolves, auto-approve) joined.
    internal static void JoinIronWolves(HostProcess host)
    {
        // Settle comes first so that the late guild answer cannot overwrite the state the joining
        // produces.
        Settle(host);
        host.Run("click City/Buildings/Guild");
        host.Run("wait Iron Wolves");
        // The bare row path picks the first guild item, which must be Iron Wolves.
        host.Run("click " + Finder + "GuildList/ui_GuildItem(Clone)/JoinBtn");
        // The bare row is the first member and "#n" marks row n+1. Iron Wolves has two members, so
        // row #2 appears only once the player has joined as the third.
        host.Run("wait " + Mine + "MemberList/ui_GuildMemberItem(Clone)#2");
    }

    // The object whose child `name` shows `text` on the screen.
    static string Owner(HostProcess host, string name, string text)
    {
        // First throws if no line matches, which fails the test instead of returning a wrong path.
        var line = host.Run("screen").Select(l => l.Trim()).First(l => l.EndsWith("/" + name + " = " + text));
        // Strips the child part and its slash: for "a/Row/GuildName = Night Owls" with name
        // "GuildName", this removes "GuildName = Night Owls" plus one character and returns
        // "a/Row".
        return line.Substring(0, line.Length - (name + " = " + text).Length - 1);
    }

    // Whether the account's connection has its chat channels open (the server stand-in keeps this per connection).
    static bool ChannelsOpen(GameServer.Server server, string account)
    {
        // Reads the server's non-public Sessions field by reflection, since no public member
        // exposes per-connection state.
        var sessions = (System.Collections.IEnumerable)typeof(GameServer.Server).GetField("Sessions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(server);
        // Holds the collection's lock while enumerating. The session is matched by reference
        // equality between its P field and the World's state object for the account. Single throws
        // unless exactly one session matches.
        lock (sessions)
            return sessions.Cast<object>().Where(s => s.GetType().GetField("P").GetValue(s) == server.World.Players[account])
                .Select(s => (bool)s.GetType().GetField("ChannelsOpen").GetValue(s)).Single();
    }

    // Types a message into the chat channel's input, sends it and waits until it shows.
    static void Send(HostProcess host, string channel, string text)
    {
        host.Run("type UIMain/Chat/Input_" + channel + " " + text);
        host.Run("click UIMain/Chat/ButtonSend");
        // Waiting for the text to show means the send has come back to the screen before the
        // caller asserts on it.
        host.Run("wait " + text);
    }

    // Until the requests sent so far are answered (the connecting tint shows while one is pending).
    static void Idle(HostProcess host) => host.Run("wait !ui_Static(Clone)/TopTint");

    // From the city (guild state known): the finder's create panel, name and notice, the confirm box, then my new guild.
    static void CreateGuild(HostProcess host, string name)
    {
        host.Run("click City/Buildings/Guild");
        // The Iron Wolves row shows that the finder's list has loaded before CreateBtn is tapped.
        host.Run("wait Iron Wolves");
        host.Run("click " + Finder + "CreateBtn");
        Enter(host, Create + "NameInput", name);
        Enter(host, Create + "NoticeInput", "Hoot");
        // Create_Btn only opens the confirm box; ButtonOk sends the request.
        host.Run("click " + Create + "Create_Btn");
        host.Run("click " + Box + "ButtonOk");
        // A new guild has just its master, so the bare first member row is the one to wait for.
        host.Run("wait " + Mine + "MemberList/ui_GuildMemberItem(Clone)");
        // Idle lets the caller read GuildOf right away.
        Idle(host);
    }

    // A second player in the city, with its guild state known.
    static HostProcess Second(GameServer.Server server, string account)
    {
        // Adds a second account, named after the first with "-b", on the same server. The caller
        // owns the process and disposes it with using.
        var host = new HostProcess(server.HttpPort, account + "-b");
        ToMainCity(host);
        Settle(host);
        return host;
    }

    // Applies to the guild of that name from the finder.
    static void Apply(HostProcess host, string name)
    {
        host.Run("click City/Buildings/Guild");
        host.Run("wait " + name);
        // Owner finds the list row showing that guild's name, so the JoinBtn of that row is
        // clicked rather than the first row's.
        host.Run("click " + Owner(host, "GuildName", name) + "/JoinBtn");
    }

    // The manage panel, over my guild.
    const string Manage = "GameUI2/UILayer_3/ui_GuildManage(Clone)/";

    // From the manage panel back to my guild (answered), and its manage panel again.
    static void ToManage(HostProcess host)
    {
        // A request still pending from the manage panel is answered before it is left.
        Idle(host);
        host.Run("click UIMain/btn_back");
        host.Run("wait !" + Manage.TrimEnd('/'));
        // My guild's data must be in before ManageBtn is tapped. Reopening the manage panel is how
        // the tests see applications that arrived since it was last shown.
        Idle(host);
        host.Run("click " + Mine + "ManageBtn");
    }

    // The master's pop-up on the member row of that player, and its button after the confirm box.
    static void OnMember(HostProcess host, GameServer.PlayerState member, string button, string confirmKey)
    {
        // Member rows read "Lv.{level}  {nick}" with two spaces, for example "Lv.7  Fox". The row
        // object is the parent of that Name child.
        var row = Owner(host, "Name", "Lv." + member.player.level + "  " + member.player.nick);
        host.Run("click " + row);
        // Tapping the row opens the tip_GuildManage pop-up as its child, holding the master's
        // buttons.
        host.Run("click " + row + "/tip_GuildManage(Clone)/" + button);
        // confirmKey names a text with the member's nick as its {0} argument; the wait proves the
        // confirm box is the one for that action.
        host.Run("wait " + string.Format(Text(confirmKey), member.player.nick));
        host.Run("click " + Box + "ButtonOk");
    }

    [Fact]
    public void ChatChannelsWorldWithItsCostWhisperAndGuild()
    {
        InCity("j1", (server, host, account) =>
        {
            var world = server.World;
            var player = world.Players[account].player;
            // The World channel's row in chat_channel gives its free sends and its money price.
            var rule = Table("chat_channel").AsArray().First(r => (int)r["channel"] == (int)ChatChannel.World);
            // Gold is read before any send so the charge can be measured exactly.
            int free = (int)rule["free_times"], price = (int)rule["money_price"], gold = player.gold;
            host.Run("click UIMain/Chat/ControlToggle");
            host.Run("wait Anyone for the tower?");
            // Opening the chat widget opens the connection's channels on the server.
            Assert.True(ChannelsOpen(server, account));

            // no guild yet
            host.Run("click UIMain/Chat/Tabs/Guild");
            host.Run("wait " + Text("chat_noguild"));

            // the world channel's free sends, then its price
            for (int i = 1; i <= free; i++)
            {
                Send(host, "World", "hello " + i);
                // After every free send but the last, the hint shows the sends left. With free = 3
                // it shows 2, then 1, and after the third send the cost field appears instead.
                if (i < free) host.Run("wait " + string.Format(Text("chat_free"), free - i));
            }
            host.Run("wait UIMain/Chat/CostObject/InputCost");
            // The cost field shows the price, and the free sends have cost no gold.
            Assert.Contains("  UIMain/Chat/CostObject/InputCost = " + price, host.Run("screen"));
            Assert.Equal(gold, player.gold);
            Send(host, "World", "hello paid");
            // Waiting for the reduced gold amount on screen confirms the paid send was charged
            // before the server value is checked.
            host.Run("wait " + (gold - price));
            Assert.Equal(gold - price, player.gold);
            // Counts every World message from this player in the seed's chat: the free sends plus
            // the one paid send.
            Assert.Equal(free + 1, world.Seed.chat.Count(m => m.player_id == player.id && m.channel == (int)ChatChannel.World));

            // a whisper row chosen answers its sender
            host.Run("click UIMain/Chat/Tabs/Whisper");
            host.Run("wait Need a hand in the robpit?");
            string whisper = Owner(host, "Content", "Need a hand in the robpit?");
            // The whisper row has no Level child under it, unlike rows that show the sender's
            // level.
            Assert.DoesNotContain(host.Run("screen"), l => l.Trim().StartsWith(whisper + "/") && l.Contains("Level = "));
            host.Run("click " + whisper);
            host.Run("wait UIMain/Chat/SendTo");
            // Choosing the row sets the recipient to the whisper's sender, Bear.
            Assert.Contains("  UIMain/Chat/SendTo = Bear", host.Run("screen"));
            Send(host, "Whisper", "On my way");
            // The reply's row carries an Action child reading the chat_whisperto text.
            Assert.Equal(Text("chat_whisperto"), host.Run("screen").Select(l => l.Trim()).First(l => l.StartsWith(Owner(host, "Content", "On my way") + "/Action = ")).Split(" = ")[1]);
            Assert.Contains(world.Seed.chat, m => m.channel == (int)ChatChannel.Whisper && m.player_id == player.id && m.type == 20004 && m.content == "On my way");

            // in a guild, the guild channel: opening a panel closes the chat and its channels
            host.Run("click City/Buildings/Guild");
            host.Run("wait Iron Wolves");
            // Opening the Guild building closed the chat, and with it the channels on the server.
            Assert.False(ChannelsOpen(server, account));
            host.Run("click " + Finder + "GuildList/ui_GuildItem(Clone)/JoinBtn");
            // Row #2 is the third member, which is the player joining Iron Wolves.
            host.Run("wait " + Mine + "MemberList/ui_GuildMemberItem(Clone)#2");
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + Mine.TrimEnd('/'));
            host.Run("click UIMain/Chat/ControlToggle");
            host.Run("click UIMain/Chat/Tabs/Guild");
            host.Run("wait UIMain/Chat/Input_Guild");
            Send(host, "Guild", "Ready for the war");
            Assert.Contains(world.Seed.chat, m => m.channel == (int)ChatChannel.Guild && m.player_id == player.id && m.content == "Ready for the war");

            // closing the widget closes the channels
            host.Run("click UIMain/Chat/ControlToggle");
            // The guild message disappearing shows that the widget has closed. Idle then lets the
            // close request reach the server before the check.
            host.Run("wait !Ready for the war");
            Idle(host);
            Assert.False(ChannelsOpen(server, account));
        });
    }

    [Fact]
    public void TheBlacklistListsTheBlockedAndUnblocks()
    {
        InCity("j2", (server, host, account) =>
        {
            // The account's blacklist holds exactly one blocked player to start, as Single
            // requires.
            var blacklist = server.World.Players[account].blacklist;
            var blocked = server.World.Person(blacklist.Single());
            const string panel = "GameUI2/UILayer_1/ui_ChatBlacklist(Clone)/";
            host.Run("click UIMain/Chat/ControlToggle");
            host.Run("wait Anyone for the tower?");

            // a long press on Hawk's message: his pop-up, and blocking him
            var row = host.Run("screen").First(l => l.StartsWith("  UIMain/Chat/Content/") && l.EndsWith("/Name = Hawk"));
            // The row path drops the two leading spaces and the "/Name = Hawk" tail. The hold of
            // 0.6 makes it a long press, which opens the pop-up instead of a tap's action.
            host.Run("hold " + row.Substring(2, row.Length - 2 - "/Name = Hawk".Length) + " 0.6");
            host.Run("wait GameUI2/UILayer_1/ui_ChatPop(Clone)/Blacklist");
            Assert.Contains("  GameUI2/UILayer_1/ui_ChatPop(Clone)/NameText = Hawk", host.Run("screen"));
            host.Run("click GameUI2/UILayer_1/ui_ChatPop(Clone)/Blacklist");
            host.Run("wait !GameUI2/UILayer_1/ui_ChatPop(Clone)");
            // Until waits for the server list to reach two entries, since the block request
            // completes asynchronously.
            Until(() => blacklist.Count == 2);
            // The new entry is appended after the one already blocked.
            var hawk = server.World.Person(blacklist[1]);
            Assert.Equal("Hawk", hawk.nick);

            host.Run("click UIMain/Chat/ButtonBlacklist");
            host.Run("wait " + blocked.nick);
            host.Run("wait " + hawk.nick);
            var screen = host.Run("screen");
            // The count text is formatted with the number blocked, 2 here.
            Assert.Contains("  " + panel + "Count = " + string.Format(Text("chat_blacklist_limit"), 2), screen);
            // The first blocked player's row names that player's guild through the chat_fromguild
            // text.
            Assert.Contains(screen, l => l.StartsWith("  " + panel + "Content/ui_ChatBlacklistItem(Clone)") && l.EndsWith("/GuildText = " + string.Format(Text("chat_fromguild"), blocked.guild_name)));
            Assert.True(host.Run("screen").Any(l => l.Contains("UIMain/Chat")), "the chat stays open under its blacklist");

            // Finds the blacklist item row whose child shows the first blocked player's nick.
            var item = screen.First(l => l.StartsWith("  " + panel + "Content/ui_ChatBlacklistItem(Clone)") && l.EndsWith(" = " + blocked.nick));
            // The part up to the last slash is the item itself (text without a slash assumed), and
            // RemoveButton is a child of it.
            host.Run("click " + item.Substring(2, item.LastIndexOf('/') - 2) + "/RemoveButton");
            host.Run("wait !" + blocked.nick);
            // Only Hawk is left, both on the server and in the count that follows.
            Assert.Equal(new[] { hawk.player_id }, blacklist);
            Assert.Contains("  " + panel + "Count = " + string.Format(Text("chat_blacklist_limit"), 1), host.Run("screen"));
            host.Run("click " + panel + "CloseButton");
            host.Run("wait !" + panel.TrimEnd('/'));
        });
    }

    [Fact]
    public void TheGuildBuildingListsSearchesAndAppliesToGuilds()
    {
        InCity("k1", (server, host, account) =>
        {
            var world = server.World;
            int me = world.Players[account].player.id;
            Settle(host);
            host.Run("click City/Buildings/Guild");
            // Dragon Peak showing means the list has loaded.
            host.Run("wait Dragon Peak");
            var screen = host.Run("screen");
            // Every seeded guild has a GuildName row in the finder.
            foreach (var g in world.Seed.guilds) Assert.Contains(screen, l => l.StartsWith("  " + Finder) && l.EndsWith("/GuildName = " + g.info.guild_name));

            // search by name, then apply to a guild that approves by hand
            Enter(host, Finder + "SearchTextBtn", "Hawk");
            host.Run("click " + Finder + "SearchBtn");
            Idle(host);
            screen = host.Run("screen");
            Assert.Contains("  " + Finder + "GuildList/ui_GuildItem(Clone)/GuildName = Silver Hawks", screen);
            // "Hawk" matches Silver Hawks only, so Dragon Peak is filtered out.
            Assert.DoesNotContain(screen, l => l.Contains("Dragon Peak"));
            host.Run("click " + Finder + "GuildList/ui_GuildItem(Clone)/JoinBtn");
            host.Run("wait " + Text("guild_join_result"));
            // A guild that approves by hand records the application and leaves the player outside
            // any guild.
            Assert.Contains(world.Seed.guilds.First(g => g.info.guild_name == "Silver Hawks").applies, a => a.player_id == me);
            Assert.Null(world.GuildOf(me));

            // a guild above the player's level says so
            Enter(host, Finder + "SearchTextBtn", "Dragon");
            host.Run("click " + Finder + "SearchBtn");
            host.Run("wait Dragon Peak");
            host.Run("click " + Finder + "GuildList/ui_GuildItem(Clone)/JoinBtn");
            // The server's error text for code 6 shows, and the player stays outside any guild.
            host.Run("wait " + ServerError(6));
            Assert.Null(world.GuildOf(me));

            // an auto-approving guild takes the player at once and shows it as the player's guild
            Enter(host, Finder + "SearchTextBtn", "Wolves");
            host.Run("click " + Finder + "SearchBtn");
            host.Run("wait Iron Wolves");
            host.Run("click " + Finder + "GuildList/ui_GuildItem(Clone)/JoinBtn");
            // Joining switches the panel to my guild; the Fox member row marks its list as filled.
            host.Run("wait " + Mine + "GuildName");
            host.Run("wait Fox");
            Assert.Equal("Iron Wolves", world.GuildOf(me).info.guild_name);
            Assert.Contains("  " + Mine + "GuildName = Iron Wolves", host.Run("screen"));
        });
    }

    [Fact]
    public void CreatingAGuildSpendsGoldAndOpensIt()
    {
        InCity("k2", (server, host, account) =>
        {
            var world = server.World;
            var player = world.Players[account].player;
            // The creation price comes from the guild table's rules, and gold is read before any
            // attempt.
            int gold = player.gold, price = (int)Table("guild")["rules"]["create_gold"];
            Settle(host);
            host.Run("click City/Buildings/Guild");
            host.Run("wait Iron Wolves");
            host.Run("click " + Finder + "CreateBtn");
            host.Run("wait " + Create + "Create_Btn");
            // The panel's description is formatted with that price.
            Assert.Contains("  " + Create + "Content = " + string.Format(Text("guild_create_desc"), price), host.Run("screen"));

            // no name yet
            host.Run("click " + Create + "Create_Btn");
            // Tapping create with no name yet brings up the server error text for code 11004.
            host.Run("wait " + ServerError(11004));

            // name, notice and icon; a name in use is refused by the server
            Enter(host, Create + "NameInput", "Iron Wolves");
            Enter(host, Create + "NoticeInput", "Night owls welcome");
            host.Run("click " + Create + "HeadBtn");
            host.Run("wait " + Layer + "ui_ChangeGuildIcon(Clone)/GuildIcon/ui_GuildIconItem(Clone)#2");
            // The icon marked #2 is the third item, and the guild later carries icon 3.
            host.Run("click " + Layer + "ui_ChangeGuildIcon(Clone)/GuildIcon/ui_GuildIconItem(Clone)#2");
            host.Run("wait !" + Layer + "ui_ChangeGuildIcon(Clone)");
            host.Run("click " + Create + "Create_Btn");
            host.Run("wait " + string.Format(Text("guild_create_messagebox"), price));
            host.Run("click " + Box + "ButtonOk");
            // A name already in use is refused with error 11 after the confirm box, and no gold is
            // spent.
            host.Run("wait " + ServerError(11));
            Assert.Equal(gold, player.gold);

            // Only the name is entered again; the notice and icon from the refused attempt are
            // kept, as the tuple below shows.
            Enter(host, Create + "NameInput", "Night Owls");
            host.Run("click " + Create + "Create_Btn");
            host.Run("click " + Box + "ButtonOk");
            host.Run("wait " + Mine + "GuildName");
            // The master's own row, showing the player's level, marks the member list as filled.
            host.Run("wait Lv." + player.level);
            var guild = world.GuildOf(player.id);
            Assert.Equal(("Night Owls", 3, "Night owls welcome"), (guild.info.guild_name, guild.info.icon, guild.info.notice));
            Assert.Equal(gold - price, player.gold);
            var screen = host.Run("screen");
            Assert.Contains("  " + Mine + "GuildName = Night Owls", screen);
            // For the master, the leave button reads as disband.
            Assert.Contains("  " + Mine + "LeaveBtn/LeaveText = " + Text("guild_disband_btn"), screen);
            Assert.Contains("  UIMain/Infos/Gold/Text = " + player.gold, screen);
        });
    }

    [Fact]
    public void MyGuildShowsItsInfoAndMembersAndTakesMyMessage()
    {
        InCity("k3", (server, host, account) =>
        {
            var world = server.World;
            int me = world.Players[account].player.id;
            JoinIronWolves(host);

            // the building opens the own guild now
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + Mine.TrimEnd('/'));
            host.Run("click City/Buildings/Guild");
            host.Run("wait " + Mine + "MemberList/ui_GuildMemberItem(Clone)#2");
            var guild = world.GuildOf(me);
            var screen = host.Run("screen");
            Assert.Contains("  " + Mine + "GuildName = " + guild.info.guild_name, screen);
            // The count text is formatted with the member count and the guild's member_max.
            Assert.Contains("  " + Mine + "GuildCount = " + string.Format(Text("guild_info_count"), guild.members.Count, guild.info.member_max), screen);
            Assert.Contains("  " + Mine + "GuildCreater = " + string.Format(Text("guild_info_creater"), "Wolf"), screen);
            foreach (var m in guild.members) Assert.Contains(screen, l => l.EndsWith("/Name = Lv." + m.level + "  " + m.nick));

            // only the own row has the message button
            var alter = screen.Single(l => l.StartsWith("  button ") && l.EndsWith("/AlterBtn")).Substring("  button ".Length);
            Enter(host, alter, "Hello all");
            host.Run("wait Hello all");
            // The message is stored on the player's member entry on the server.
            Assert.Equal("Hello all", guild.members.First(m => m.player_id == me).msg);

            // the guild dungeon is not open yet
            host.Run("click " + Mine + "ActivityBtn");
            host.Run("click " + Mine + "ActivityObj/FubenBtn");
            // The dungeon button shows the guild_zwkf text.
            host.Run("wait " + Text("guild_zwkf"));

            // the player panel's guild button opens it too
            host.Run("click UIMain/btn_back");
            host.Run("wait !" + Mine.TrimEnd('/'));
            host.Run("click UIMain/Head/btn_player");
            // The player panel's GuildInfo shows once the panel is open.
            host.Run("wait GameUI2/UILayer_1/ui_PlayerPanel(Clone)/GuildInfo/GuildName");
            host.Run("click GameUI2/UILayer_1/ui_PlayerPanel(Clone)/GuildInfo/OpenGuildBtn");
            host.Run("wait " + Mine + "MemberList/ui_GuildMemberItem(Clone)#2");
        });
    }

    [Fact]
    public void LeavingDisbandingAndTheKickAndDisbandNotices()
    {
        InCity("k4", (server, host, account) =>
        {
            var world = server.World;
            int me = world.Players[account].player.id;

            // a member leaves after the confirm box
            JoinIronWolves(host);
            // Idle before leaving, so the join's pending requests are answered first.
            Idle(host);
            host.Run("click " + Mine + "LeaveBtn");
            host.Run("wait " + Text("guild_messagebox_leave"));
            host.Run("click " + Box + "ButtonOk");
            host.Run("wait " + Text("guild_levelshow"));
            host.Run("wait !" + Mine.TrimEnd('/'));
            Assert.Null(world.GuildOf(me));
            // Iron Wolves is back to its two seeded members.
            Assert.Equal(2, world.Seed.guilds.First(g => g.info.guild_name == "Iron Wolves").members.Count);

            // the master kicks a member: the member is told and is out
            CreateGuild(host, "Night Owls");
            var guild = world.GuildOf(me);
            using (var b = Second(server, account))
            {
                var member = world.Players[account + "-b"];
                Apply(b, "Night Owls");
                // A freshly created guild approves applications at once, so row #1, the second
                // member, appears on the applicant's screen.
                b.Run("wait " + Mine + "MemberList/ui_GuildMemberItem(Clone)#1");
                host.Run("click UIMain/btn_back");
                host.Run("click City/Buildings/Guild");
                // The master leaves and reopens the panel to see the new member's row.
                host.Run("wait " + Mine + "MemberList/ui_GuildMemberItem(Clone)#1");
                OnMember(host, member, "KickBtn", "guild_messagebox_kick");
                b.Run("wait " + Text("guild_bekick"));
                b.Run("wait !" + Mine.TrimEnd('/'));
                Assert.Null(world.GuildOf(member.player.id));
                // Only the master is left in the guild.
                Assert.Single(guild.members);

                // the master disbands after the confirm box: the member is told and the guild is gone
                Idle(host);
                // The second player applies again and is taken back, so the disband has a member
                // to notify.
                Apply(b, "Night Owls");
                b.Run("wait " + Mine + "MemberList/ui_GuildMemberItem(Clone)#1");
                host.Run("click " + Mine + "LeaveBtn");
                host.Run("wait " + Text("guild_messagebox_disband"));
                host.Run("click " + Box + "ButtonOk");
                b.Run("wait " + Text("guild_bedisband"));
                b.Run("wait !" + Mine.TrimEnd('/'));
                // The disbanded guild object is removed from the seed, and neither player belongs
                // to a guild.
                Assert.DoesNotContain(guild, world.Seed.guilds);
                Assert.Null(world.GuildOf(me));
                Assert.Null(world.GuildOf(member.player.id));
                b.Run("click City/Buildings/Guild");
                b.Run("wait Iron Wolves");
                Assert.DoesNotContain(b.Run("screen"), l => l.Contains("Night Owls"));
                // The second client raised no exceptions through the kick and disband.
                Assert.Empty(b.Exceptions);
            }
        });
    }

    [Fact]
    public void TheMasterManagesApplicationsSettingsAndHandsOver()
    {
        InCity("k5", (server, host, account) =>
        {
            var world = server.World;
            int me = world.Players[account].player.id;
            // The level limit pop-up opens over the manage panel on layer 3, hence its own input
            // path.
            const string manage = Manage, input = "GameUI2/UILayer_3/ui_ChangeGuildText(Clone)/";
            Settle(host);
            CreateGuild(host, "Night Owls");
            var guild = world.GuildOf(me);

            // the notice and the icon, from my guild
            host.Run("click " + Mine + "NoticeMask");
            // The notice pop-up opened from my guild is on layer 2, the shared Input path.
            host.Run("type " + Input + "TextInput Owls only");
            host.Run("click " + Input + "ButtonOK");
            host.Run("wait !" + Input.TrimEnd('/'));
            Idle(host);
            Assert.Equal("Owls only", guild.info.notice);
            Assert.Contains("  " + Mine + "GuildNotice = Owls only", host.Run("screen"));
            host.Run("click " + Mine + "HeadBtn");
            host.Run("wait " + Layer + "ui_ChangeGuildIcon(Clone)/GuildIcon/ui_GuildIconItem(Clone)#4");
            host.Run("click " + Layer + "ui_ChangeGuildIcon(Clone)/GuildIcon/ui_GuildIconItem(Clone)#4");
            host.Run("wait !" + Layer + "ui_ChangeGuildIcon(Clone)");
            Idle(host);
            // Item #4 is the fifth icon, giving icon 5.
            Assert.Equal(5, guild.info.icon);

            // settings: applications by hand, a level limit (a non-number is refused)
            host.Run("click " + Mine + "ManageBtn");
            host.Run("wait " + manage + "LevelText");
            Idle(host);
            // AutoBtn switches applications to by hand, which the server stores as auto_deal 0.
            host.Run("click " + manage + "AutoBtn");
            Idle(host);
            Assert.Equal(0, guild.info.auto_deal);
            host.Run("click " + manage + "LevelBtn");
            host.Run("type " + input + "TextInput x");
            // A non-number brings up the isint hint without confirming. The next type replaces the
            // text before OK is tapped.
            host.Run("wait " + Text("guild_changeText_isint"));
            host.Run("type " + input + "TextInput 12");
            host.Run("click " + input + "ButtonOK");
            host.Run("wait !" + input.TrimEnd('/'));
            Idle(host);
            Assert.Equal(12, guild.info.level_limit);
            Assert.Contains("  " + manage + "LevelText = 12", host.Run("screen"));

            using (var b = Second(server, account))
            {
                var member = world.Players[account + "-b"];
                // The member row text used to find the applicant in the manage panel.
                string row = "Lv." + member.player.level + "  " + member.player.nick;

                // an application refused, then one accepted
                Apply(b, "Night Owls");
                // With auto_deal 0, the application waits for the master.
                b.Run("wait " + Text("guild_join_result"));
                ToManage(host);
                host.Run("wait " + row);
                host.Run("click " + Owner(host, "Name", row) + "/RefuseBtn");
                // Refusing removes the application and leaves the applicant outside the guild.
                host.Run("wait " + Text("guild_setDealApply"));
                Idle(host);
                Assert.Empty(guild.applies);
                Assert.Null(world.GuildOf(member.player.id));
                // The applicant is still on the finder, so the same row's JoinBtn sends a second
                // application.
                b.Run("click " + Owner(b, "GuildName", "Night Owls") + "/JoinBtn");
                Idle(b);
                ToManage(host);
                host.Run("wait " + row);
                host.Run("click " + Owner(host, "Name", row) + "/AgreeBtn");
                b.Run("wait " + string.Format(Text("guild_applysucc"), "Night Owls"));
                // ScreenWhen waits until the guild's event text shows today's date as yyyy-MM-dd
                // and the new member's nick.
                ScreenWhen(host, s => s.Any(l => l.Contains(string.Format(Text("guild_EvenText_1"), DateTime.Now.ToString("yyyy-MM-dd"), member.player.nick))));
                // Same checks that the member's guild is the same guild object, not merely one
                // with the same name.
                Assert.Same(guild, world.GuildOf(member.player.id));

                // the master hands over; without the right, no managing
                Idle(host);
                host.Run("click UIMain/btn_back");
                host.Run("wait !" + manage.TrimEnd('/'));
                host.Run("wait " + row);
                Idle(host);
                // Handing over makes the member the guild_pos 1 holder, and the old master's
                // button now reads leave.
                OnMember(host, member, "ConvertBtn", "guild_messagebox_change_master");
                host.Run("wait " + Text("guild_leave_btn"));
                Assert.Equal(member.player.id, guild.members.Single(m => m.guild_pos == 1).player_id);
                var screen = host.Run("screen");
                // Without the master's position, my guild shows neither the manage button nor the
                // notice edit.
                Assert.DoesNotContain("  button " + Mine + "ManageBtn", screen);
                Assert.DoesNotContain("  button " + Mine + "NoticeMask", screen);
                host.Run("click " + Owner(host, "Name", row));
                // Tapping a member row now opens no manage pop-up.
                Assert.DoesNotContain(host.Run("screen"), l => l.Contains("tip_GuildManage"));
                Assert.Empty(b.Exceptions);
            }
        });
    }

    [Fact]
    public void GuildSignInOncePerDay()
    {
        InCity("k6", (server, host, account) =>
        {
            var player = server.World.Players[account].player;
            const string sign = Layer + "ui_GuildSign(Clone)/";
            // The sign-in reward is the guild_sign rule for the player's level; its first goods
            // count and goods id are used.
            var row = Table("guild_sign")["rules"].AsArray().First(r => (int)r["level"] == player.level);
            int coin = player.coin, reward = (int)row["goods_num"][0];
            // The goods name from the goods table is what the sign panel shows next to the count.
            string name = Table("goods")["goods"].AsArray().First(g => (int)g["id"] == (int)row["goods_tid"][0])["name"].ToString();
            JoinIronWolves(host);
            Idle(host);
            host.Run("click " + Mine + "SignBtn");
            host.Run("wait " + sign + "DescText1");
            Idle(host);
            // The description reads "×" with the count, then the goods name.
            Assert.Contains("  " + sign + "DescText1 = ×" + reward + " " + name, host.Run("screen"));
            host.Run("click " + sign + "SignBtn");
            // Waiting for the raised coin amount on screen confirms the reward was granted before
            // the server value is checked.
            host.Run("wait " + (coin + reward));
            Assert.Equal(coin + reward, player.coin);

            // signed today: the toggle is off, and signing again gives nothing
            host.Run("click " + sign + "SignBtn");
            host.Run("click " + sign + "SignBtn");
            Idle(host);
            // After the repeated taps, the coin total still holds just one reward.
            Assert.Equal(coin + reward, player.coin);
        });
    }
}
