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
    public sealed class Reward { public int coin, gold, exp, energy, arena, tower; public List<int[]> goods = new List<int[]>(); }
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
        public int midas_times, energy_times, first_charge_state, day_login_day, charge_today, guild_sign_time, tower_stage = 1, tower_state = 1, tower_reset_times;
        public Dictionary<int, List<int>> client_values = new Dictionary<int, List<int>>();
        public List<int> blacklist = new List<int>();
        public List<t_chat_channel_times> chat_times = new List<t_chat_channel_times>();
        public t_arena_state arena = new t_arena_state();
        public List<t_arena_battle_record> arena_records = new List<t_arena_battle_record>();
        public t_charge_state charge = new t_charge_state();
        public List<t_charge_shop_buy_times> charge_times = new List<t_charge_shop_buy_times>();
        public t_section_charge_state section = new t_section_charge_state();
        public List<t_day_login_gift_state> day_login = new List<t_day_login_gift_state>();
        public t_lucky_wheel_state lucky = new t_lucky_wheel_state();
        public List<int> lucky_awards = new List<int>(), rank_awards = new List<int>();
        public List<string> gift_cards = new List<string>();
        public List<int> cont_awards_got = new List<int>();
        public t_guild_war_round1_player_state war1 = new t_guild_war_round1_player_state();
        public List<t_guild_war_guess_one> guesses = new List<t_guild_war_guess_one>();
        // A new account's first login (is_first) when a test's call or the account's seed asks for it; answered once.
        public bool first;
        [JsonIgnore] public int pending_dungeon, pending_target, pending_tree, pending_pit, pending_seed;
        [JsonIgnore] public List<int> pending_heroes = new List<int>();
    }

    public sealed class Seed
    {
        public JsonObject player;
        public List<t_arena_target> npcs = new List<t_arena_target>();
        public List<Guild> guilds = new List<Guild>();
        public List<t_chat_msg> chat = new List<t_chat_msg>();
        public List<t_robpit_pit_state> pits = new List<t_robpit_pit_state>();
        public Dictionary<string, Reward> rewards = new Dictionary<string, Reward>();
        public Dictionary<string, int> rules = new Dictionary<string, int>();
        public Dictionary<string, Reward> gift_cards = new Dictionary<string, Reward>();
        public List<m_chat_notice_toc> notices = new List<m_chat_notice_toc>();
        public List<m_chat_notice_string_toc> gm_notices = new List<m_chat_notice_string_toc>();
        public List<t_mail_one> kick_mail = new List<t_mail_one>();
        public GuildWar guild_war = new GuildWar();
        public List<string> first_accounts = new List<string>();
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
        public readonly Dictionary<int, p_battle_record> Replays = new Dictionary<int, p_battle_record>();
        readonly Server _server;
        int _nextId = 100000;

        readonly string _configDir;
        readonly Dictionary<string, JsonNode> _tables = new Dictionary<string, JsonNode>();

        public World(Server server, string seedJson, string configDir)
        {
            _server = server;
            _configDir = configDir;
            Seed = JsonSerializer.Deserialize<Seed>(seedJson, Json);
            foreach (var h in Seed.guild_war.defender_heroes) Complete(h);
        }

        // The client's own config tables (StreamingAssets/Data/Android/configs/<name>.json): costs, rewards, limits.
        public JsonNode Table(string name)
        {
            if (!_tables.TryGetValue(name, out var t))
            {
                var f = System.IO.Path.Combine(_configDir, name + ".json");
                _tables[name] = t = System.IO.File.Exists(f) ? JsonNode.Parse(System.IO.File.ReadAllText(f)) : null;
            }
            return t;
        }
        public List<JsonObject> Rows(string name)
        {
            var t = Table(name);
            var arr = t as JsonArray ?? (t as JsonObject)?.Select(p => p.Value).OfType<JsonArray>().FirstOrDefault();
            return arr?.OfType<JsonObject>().ToList() ?? new List<JsonObject>();
        }
        public JsonObject Row(string name, string key, int value) => Rows(name).FirstOrDefault(r => Int(r, key, int.MinValue) == value);
        public JsonObject Rules(string name) => Table(name)?["rules"] as JsonObject ?? new JsonObject();
        public static int Int(JsonNode o, string key, int fallback = 0) =>
            o?[key] is JsonValue v && v.TryGetValue<double>(out var d) ? (int)d : fallback;
        public static int[] Ints(JsonNode o, string key) =>
            o?[key] is JsonArray a ? a.Select(x => x is JsonValue v && v.TryGetValue<double>(out var d) ? (int)d : 0).ToArray() : o?[key] is JsonValue ? new[] { Int(o, key) } : new int[0];
        public static int At(int[] a, int i, int fallback = 0) => a.Length == 0 ? fallback : a[Math.Max(0, Math.Min(i, a.Length - 1))];
        public int[] GameConfig(string key) =>
            Table("game_config")?[key] is JsonValue v && v.TryGetValue<string>(out var s) ? s.Trim('[', ']').Split(',').Select(x => int.TryParse(x, out var n) ? n : 0).ToArray() : new int[0];
        public JsonObject Vip(int level) => Row("vip", "level", level) ?? new JsonObject();

        // A reward as a config row gives it: coin/gold/exp/power/scores and goods (tid and count arrays, or single values).
        public Reward RowReward(JsonObject r, string tids = "goods_tid", string nums = "goods_num")
        {
            if (r == null) return new Reward();
            int[] t = Ints(r, tids), n = Ints(r, nums);
            return new Reward
            {
                coin = Int(r, "coin"), gold = Int(r, "gold"), exp = Int(r, "exp"), energy = Int(r, "power"), arena = Int(r, "arena_score"), tower = Int(r, "tower_score"),
                goods = t.Select((tid, i) => new[] { tid, At(n, i, 1) }).Where(g => g[0] > 0).ToList(),
            };
        }

        public static int Now => (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        public static string Safecode(string accid) => ((uint)accid.GetHashCode()).ToString("x8");
        public int NextId() => ++_nextId;
        public int Rule(string key, int fallback) => Seed.rules.TryGetValue(key, out var v) ? v : fallback;
        public JsonObject Goods(int tid) => Row("goods", "id", tid) ?? new JsonObject();
        public Reward Reward(string key) => Seed.rewards.TryGetValue(key, out var r) ? r : new Reward();

        // The first account plays the seed player; later accounts get a copy with their own id and name.
        public PlayerState Login(string account)
        {
            if (Players.TryGetValue(account, out var ps)) return ps;
            ps = JsonSerializer.Deserialize<PlayerState>(Seed.player.ToJsonString(), Json);
            foreach (var h in ps.heroes) Complete(h);
            if (ps.player.energy_refresh_lasttime == 0) ps.player.energy_refresh_lasttime = Now;
            if (ps.player.skill_point_last_time == 0) ps.player.skill_point_last_time = Now;
            ps.first = Seed.first_accounts.Contains(account);
            if (Players.Count > 0)
            {
                ps.player.id += Players.Count;
                ps.player.nick = account;
                ps.arena.rank = Players.Values.Max(p => p.arena.rank) + 1;
            }
            return Players[account] = ps;
        }

        // Fills a hero's unset numbers (attributes, colour, star…), its skills and equipment slots from the hero's config row.
        public p_hero Complete(p_hero h)
        {
            var r = Row("hero", "id", h.hero_tid) ?? new JsonObject();
            foreach (var p in typeof(p_hero).GetProperties())
                if (p.PropertyType == typeof(int) && p.CanWrite && p.Name != "id" && (int)p.GetValue(h) == 0) p.SetValue(h, Int(r, p.Name));
            if (h.level == 0) h.level = 1;
            if (h.avatar == 0) h.avatar = Int(r, "icon");
            if (h.exp_max == 0) h.exp_max = Int(Row("hero_growth", "lv", h.level), "exp", 100);
            if (h.battle_force == 0) h.battle_force = h.hp / 10 + h.phy_att + h.mag_att + h.phy_def + h.mag_def;
            h.name = h.name ?? r["name"]?.ToString() ?? "";
            if (h.skills.Count == 0) h.skills.AddRange(Ints(r, "skills").Select((s, i) => new p_hero_skill { skill_id = i == 0 ? s : 0 }));
            OpenSkills(h);
            // The equipment as the client reads it: one slot per equipment subtype 10–15 in order, id 0 where empty.
            var slots = Enumerable.Range(10, 6).Select(st => h.equips.FirstOrDefault(e => Int(Goods(e.tid), "subtype") == st) ?? new p_hero_equip()).ToList();
            h.equips.Clear(); h.equips.AddRange(slots);
            return h;
        }

        // Skills 1–4 open at the hero level and star of the client's hero_skill_open_rule ([index, level, star]); a closed one has id 0.
        public void OpenSkills(p_hero h)
        {
            var ids = Ints(Row("hero", "id", h.hero_tid), "skills");
            var rule = System.Text.RegularExpressions.Regex.Matches(Table("game_config")?["hero_skill_open_rule"]?.ToString() ?? "", @"\d+").Select(m => int.Parse(m.Value)).ToArray();
            for (int i = 0; i + 2 < rule.Length; i += 3)
            {
                int k = rule[i];
                if (k < h.skills.Count && k < ids.Length && h.skills[k].skill_id == 0 && h.level >= rule[i + 1] && h.star >= rule[i + 2]) h.skills[k].skill_id = ids[k];
            }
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
        // A payment the platform reports done (only a test calls this; nothing else pays): an order for the charge-shop item
        // is marked paid and handed on as the account's purchase (11014), whose answer the server pushes to its client.
        public void CompletePayment(string account, int chargeId)
        {
            lock (this)
            {
                var s = Online(x => x.Account == account).First();
                var order = "order-" + NextId();
                PaidOrders.Add(order);
                Handlers.Dispatch(new Ctx(this, s, 11014), Session.Body(new m_player_charge_shop_buy_tos { id = chargeId, order_id = order }));
            }
        }
        public void Push(int playerId, int type, object msg) { foreach (var s in Online(s => s.P.player.id == playerId)) s.Send(type, msg); }
    }
}
