// Stand-in for the game server: the state kept for the run. The seed file (seed.json) gives one player template (each
// account gets a fresh copy of it), the other players (npcs), guilds, chat, pits, guild war and the costs/rewards the
// requests check and apply. Proto-shaped parts of the seed are read straight into the proto contracts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using proto;

namespace GameServer
{
    public sealed class Item { public int hero, exp, coin, gold, energy, sell, skill_point; public bool equip; public List<int[]> box = new List<int[]>(); }
    public sealed class Reward { public int coin, gold, exp, energy, arena, tower; public List<int[]> goods = new List<int[]>(); }
    public sealed class Compose { public int tid, coin; }
    public sealed class Guild
    {
        public t_guild_info info = new t_guild_info();
        public List<t_guild_member_one> members = new List<t_guild_member_one>();
        public List<t_guild_apply_list_one> applies = new List<t_guild_apply_list_one>();
        public List<t_guild_event_one> events = new List<t_guild_event_one>();
    }
    public sealed class GuildWar
    {
        public List<int> stage_id_list = new List<int>();
        public int in_war, score_my_guild, score_target_guild;
        public List<t_guild_war_agenda_one> agenda = new List<t_guild_war_agenda_one>();
        public List<t_guild_war_detail_info_one> defends = new List<t_guild_war_detail_info_one>();
        public List<t_guild_war_defender_level_limit_one> level_limits = new List<t_guild_war_defender_level_limit_one>();
        public List<t_guild_war_round1_guild_hurt> hurt_list = new List<t_guild_war_round1_guild_hurt>();
        public List<t_guild_war_rank_one> rank = new List<t_guild_war_rank_one>();
        public List<t_guild_war_award_one> awards = new List<t_guild_war_award_one>();
        public List<t_guild_war_round2_defend_detail_info_one> round2 = new List<t_guild_war_round2_defend_detail_info_one>();
        public List<t_guild_war_attacker_buff_state> attacker_buffs = new List<t_guild_war_attacker_buff_state>();
        public List<p_hero> defender_heroes = new List<p_hero>();
    }

    // One account's player and everything kept per player.
    public sealed class PlayerState
    {
        public p_player player = new p_player();
        public List<p_hero> heroes = new List<p_hero>();
        public List<p_hero_formation> formations = new List<p_hero_formation>();
        public List<p_goods_goods_info> goods = new List<p_goods_goods_info>();
        public List<t_mail_one> mails = new List<t_mail_one>();
        public List<t_task> tasks = new List<t_task>();
        public List<t_daily_activity> todolist = new List<t_daily_activity>();
        public t_daily_activity_state activity = new t_daily_activity_state();
        public List<t_dungeon_state> dungeons = new List<t_dungeon_state>();
        public List<int> dungeon_chests = new List<int>();
        public List<t_goods_shop_info> shops = new List<t_goods_shop_info>();
        public List<t_goods_treasurebox_info> chests = new List<t_goods_treasurebox_info>();
        public t_player_sign_state sign = new t_player_sign_state();
        public int midas_times, energy_times, first_charge_state, day_login_day, guild_sign_time, tower_stage, tower_state = 1, tower_reset_times;
        public Dictionary<int, List<int>> client_values = new Dictionary<int, List<int>>();
        public List<int> blacklist = new List<int>();
        public t_arena_state arena = new t_arena_state();
        public List<t_arena_battle_record> arena_records = new List<t_arena_battle_record>();
        public t_charge_state charge = new t_charge_state();
        public List<t_charge_shop_buy_times> charge_times = new List<t_charge_shop_buy_times>();
        public t_section_charge_state section = new t_section_charge_state();
        public List<t_day_login_gift_state> day_login = new List<t_day_login_gift_state>();
        public t_lucky_wheel_state lucky = new t_lucky_wheel_state();
        public List<int> lucky_awards = new List<int>(), rank_awards = new List<int>();
        public List<string> gift_cards = new List<string>();
        public t_guild_war_round1_player_state war1 = new t_guild_war_round1_player_state();
        public List<t_guild_war_guess_one> guesses = new List<t_guild_war_guess_one>();
        [JsonIgnore] public int pending_dungeon, pending_battle_type, pending_target, pending_tree, pending_pit;
        [JsonIgnore] public List<int> pending_heroes = new List<int>();
    }

    public sealed class Seed
    {
        public JsonObject player;
        public List<t_arena_target> npcs = new List<t_arena_target>();
        public List<Guild> guilds = new List<Guild>();
        public List<t_chat_msg> chat = new List<t_chat_msg>();
        public List<t_robpit_pit_state> pits = new List<t_robpit_pit_state>();
        public List<p_hero> hero_templates = new List<p_hero>();
        public Dictionary<int, Item> items = new Dictionary<int, Item>();
        public Dictionary<string, Reward> rewards = new Dictionary<string, Reward>();
        public Dictionary<string, int> rules = new Dictionary<string, int>();
        public Dictionary<int, Compose> compose = new Dictionary<int, Compose>();
        public Dictionary<int, int> charge_gold = new Dictionary<int, int>();
        public Dictionary<int, int> sign_treasures = new Dictionary<int, int>();
        public Dictionary<string, Reward> gift_cards = new Dictionary<string, Reward>();
        public Dictionary<int, List<int[]>> dungeon_drops = new Dictionary<int, List<int[]>>();
        public Dictionary<int, Reward> rank_awards = new Dictionary<int, Reward>();
        public List<m_chat_notice_toc> notices = new List<m_chat_notice_toc>();
        public List<m_chat_notice_string_toc> gm_notices = new List<m_chat_notice_string_toc>();
        public List<t_mail_one> kick_mail = new List<t_mail_one>();
        public GuildWar guild_war = new GuildWar();
    }

    public sealed class World
    {
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            IncludeFields = true,
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
        };
        public readonly Seed Seed;
        public readonly Dictionary<string, PlayerState> Players = new Dictionary<string, PlayerState>();
        public readonly HashSet<string> PaidOrders = new HashSet<string>();
        readonly Server _server;
        int _nextId = 100000;

        public World(Server server, string seedJson)
        {
            _server = server;
            Seed = JsonSerializer.Deserialize<Seed>(seedJson, Json);
        }

        public static int Now => (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        public static string Safecode(string accid) => ((uint)accid.GetHashCode()).ToString("x8");
        public int NextId() => ++_nextId;
        public int Rule(string key, int fallback) => Seed.rules.TryGetValue(key, out var v) ? v : fallback;
        public Item Item(int tid) => Seed.items.TryGetValue(tid, out var i) ? i : new Item();
        public Reward Reward(string key) => Seed.rewards.TryGetValue(key, out var r) ? r : new Reward();

        // The first account plays the seed player; later accounts get a copy with their own id and name.
        public PlayerState Login(string account)
        {
            if (Players.TryGetValue(account, out var ps)) return ps;
            ps = JsonSerializer.Deserialize<PlayerState>(Seed.player.ToJsonString(), Json);
            if (Players.Count > 0)
            {
                ps.player.id += Players.Count;
                ps.player.nick = account;
                ps.arena.rank = Players.Values.Max(p => p.arena.rank) + 1;
            }
            return Players[account] = ps;
        }

        // Everyone another player can meet: the npcs and the players of the accounts seen so far.
        public IEnumerable<t_arena_target> People() =>
            Seed.npcs.Concat(Players.Values.Select(p => new t_arena_target
            {
                player_id = p.player.id, nick = p.player.nick ?? "", avatar = p.player.avatar, level = p.player.level, rank = p.arena.rank,
                force = p.heroes.Sum(h => h.battle_force), guild_name = GuildOf(p.player.id)?.info.guild_name ?? "",
            }));
        public t_arena_target Person(int id) => People().FirstOrDefault(p => p.player_id == id);
        public PlayerState PlayerById(int id) => Players.Values.FirstOrDefault(p => p.player.id == id);
        public Guild GuildOf(int playerId) => Seed.guilds.FirstOrDefault(g => g.members.Any(m => m.player_id == playerId));

        internal IEnumerable<Session> Online(Func<Session, bool> which)
        {
            lock (_server.Sessions) return _server.Sessions.Where(s => s.P != null && which(s)).ToList();
        }
        public void Push(int playerId, int type, object msg) { foreach (var s in Online(s => s.P.player.id == playerId)) s.Send(type, msg); }
    }
}
