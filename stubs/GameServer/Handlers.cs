// Stand-in for the game server: the request table (packet id → request contract → response), with the shared helpers.
// Every response goes back under the request's id; `result` defaults to 1 (success) and an empty `player`/`player_change`
// list is filled with the caller's p_player. Errors are the codes of the client's server_error table, only where the data
// (the seed and the client's config tables: costs, counts, limits) says no.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using proto;

namespace GameServer
{
    sealed class Ctx
    {
        public readonly World W;
        public readonly Session S;
        public readonly int Id;
        public readonly List<Action> After = new List<Action>();
        public Ctx(World w, Session s, int id) { W = w; S = s; Id = id; }
        public PlayerState Ps => S.P;
        public p_player P => S.P.player;
        public void Push(int id, object msg) => S.Send(id, msg);
    }

    static partial class Handlers
    {
        public const int OK = 1, BadArg = 2, NoCoin = 3, NoGold = 4, NoEnergy = 5, NoLevel = 6, NoGoods = 8, NoTimes = 9, Cooldown = 10,
            NameUsed = 11, NoHero = 13, MaxLevel = 14, Done = 17, Nothing = 18, NoGuild = 19, GuildFull = 20, AlreadyInGuild = 21, NoRight = 22,
            NoVip = 23, SoldOut = 24, Blocked = 27, BadCode = 25, NotOpen = 28, NoMaterial = 15, ShopClosed = 1012, NoName = 11004;
        // MoneyType and ChatChannel values, as the client numbers them.
        const int Coin = 1, Gold = 2, ArenaCoin = 3, TowerCoin = 4, World_ = 1, GuildCh = 2, Whisper = 3;
        // Ids of the messages the server pushes without a request.
        const int TaskUpdate = 15003, MailNotify = 16004, TodolistUpdate = 18003, ArenaRecordUpdate = 19009, ChatNotice = 20001,
            ChatGMNotice = 20002, ChatRecvMsg = 20102, ChatNewMsgNotice = 20105, GuildHasApply = 22004, GuildApplySucc = 22007,
            GuildBeKick = 22009, GuildBeDisband = 22011, ShopOpen = 13013, ShopInfo = 13005;

        static readonly Dictionary<int, Func<Ctx, byte[], object>> Table = new Dictionary<int, Func<Ctx, byte[], object>>();
        static readonly Random Rng = new Random();

        static void On<Q>(int id, Func<Ctx, Q, object> f) where Q : new() => Table[id] = (c, body) => f(c, Session.Parse<Q>(body));

        static Handlers() { Account(); Player(); Heroes(); Goods(); Dungeons(); Daily(); Arena(); Chat(); Guilds(); Robpit(); GuildWars(); }

        public static void Dispatch(Ctx c, byte[] body)
        {
            if (!Table.TryGetValue(c.Id, out var h)) { Console.Error.WriteLine("GameServer: no handler for packet " + c.Id); return; }
            if (c.S.P == null && c.Id != 10002 && c.Id != 10001) c.S.P = c.W.Login(c.S.Account ?? "guest");
            object toc;
            try { toc = h(c, body); }
            catch (Exception e) { Console.Error.WriteLine("GameServer: packet " + c.Id + ": " + e); return; }
            if (toc != null)
            {
                foreach (var p in toc.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (p.Name == "result" && p.PropertyType == typeof(int) && (int)p.GetValue(toc) == 0) p.SetValue(toc, OK);
                    if (c.S.P != null && p.GetValue(toc) is List<p_player> l && l.Count == 0) l.Add(c.P);
                }
                c.S.Send(c.Id, toc);
            }
            foreach (var a in c.After) a();
        }

        // ---- shared helpers ----
        static T Err<T>(T toc, int code) { typeof(T).GetProperty("result").SetValue(toc, code); return toc; }
        static T With<T>(this T obj, Action<T> a) { a(obj); return obj; }
        static bool Today(int unix) => unix > 0 && DateTimeOffset.FromUnixTimeSeconds(unix).ToLocalTime().Date == DateTime.Today;
        static int Int(JsonNode o, string key, int fallback = 0) => World.Int(o, key, fallback);
        static int[] Ints(JsonNode o, string key) => World.Ints(o, key);

        static int Pay(Ctx c, int moneyType, int price)
        {
            var p = c.P;
            if (price <= 0) return OK;
            switch (moneyType)
            {
                case Coin: if (p.coin < price) return NoCoin; p.coin -= price; break;
                case ArenaCoin: if (p.score_arena < price) return NoGoods; p.score_arena -= price; break;
                case TowerCoin: if (p.score_tower < price) return NoGoods; p.score_tower -= price; break;
                default: if (p.gold < price) return NoGold; p.gold -= price; break;
            }
            return OK;
        }

        static bool Has(Ctx c, int moneyType, int price) =>
            price <= (moneyType == Coin ? c.P.coin : moneyType == ArenaCoin ? c.P.score_arena : moneyType == TowerCoin ? c.P.score_tower : c.P.gold);

        static p_goods_goods_info GoodsById(Ctx c, int id) => c.Ps.goods.FirstOrDefault(g => g.goods_id == id);

        // Goods 1–5 are the currencies (coin, gold, tower score, arena score, energy); equipment stays one piece per entry.
        static p_goods_goods_info AddGoods(Ctx c, int tid, int num)
        {
            var p = c.P;
            switch (tid)
            {
                case 1: p.coin += num; return null;
                case 2: p.gold += num; return null;
                case 3: p.score_tower += num; return null;
                case 4: p.score_arena += num; return null;
                case 5: p.energy += num; return null;
            }
            var g = Int(c.W.Goods(tid), "type") == 2 ? null : c.Ps.goods.FirstOrDefault(x => x.goods_tid == tid && x.hero_id == 0);
            if (g == null) c.Ps.goods.Add(g = new p_goods_goods_info { goods_id = c.W.NextId(), goods_tid = tid });
            g.num += num;
            return g;
        }

        // Takes the listed goods if all are there; returns what is left of each (the goods_change lists), or null.
        static List<p_goods_list> Take(Ctx c, IEnumerable<p_goods_list> wanted)
        {
            var list = wanted.GroupBy(w => w.goods_id).Select(gr => new p_goods_list { goods_id = gr.Key, num = gr.Sum(w => w.num) }).ToList();
            if (list.Any(w => w.num < 0 || (GoodsById(c, w.goods_id)?.num ?? 0) < w.num)) return null;
            foreach (var w in list)
            {
                var g = GoodsById(c, w.goods_id);
                g.num -= w.num;
                if (g.num == 0) c.Ps.goods.Remove(g);
                w.num = g.num;
            }
            return list;
        }

        static List<p_goods_list> TakeOne(Ctx c, int goodsId, int num = 1) => Take(c, new[] { new p_goods_list { goods_id = goodsId, num = num } });

        static List<p_goods_type_list> Give(Ctx c, Reward r, int times = 1)
        {
            c.P.coin += r.coin * times; c.P.gold += r.gold * times; c.P.energy += r.energy * times;
            c.P.score_arena += r.arena * times; c.P.score_tower += r.tower * times;
            PlayerExp(c, r.exp * times);
            return r.goods.Select(g => { AddGoods(c, g[0], g[1] * times); return new p_goods_type_list { goods_tid = g[0], num = g[1] * times }; }).ToList();
        }

        // A reward's money listed as goods 1-5 (coin, gold, tower, arena, energy), as the client's award reads it.
        static IEnumerable<p_goods_type_list> Money(Reward r) => new[] { r.coin, r.gold, r.tower, r.arena, r.energy }
            .Select((n, i) => new p_goods_type_list { goods_tid = i + 1, num = n }).Where(m => m.num > 0);

        // A gift's contents (its row in the gift table), n times over, as using or buying the gift gives them.
        static List<p_goods_type_list> GiveGift(Ctx c, int tid, int n) => Give(c, c.W.RowReward(c.W.Row("gift", "id", tid), "goods_id"), n);

        static List<p_goods_type_list> Give(Ctx c, JsonObject row, string tids = "goods_tid", string nums = "goods_num") => Give(c, c.W.RowReward(row, tids, nums));

        // A once-only award from a config row: BadArg without the row, Done once got, Nothing until reached; else noted in got and given.
        static T Claim<T>(Ctx c, T t, JsonObject row, List<int> got, int id, Func<JsonObject, bool> reached, Func<JsonObject, Reward> reward = null)
        {
            if (row == null) return Err(t, BadArg);
            if (got.Contains(id)) return Err(t, Done);
            if (!reached(row)) return Err(t, Nothing);
            got.Add(id);
            Give(c, reward?.Invoke(row) ?? c.W.RowReward(row));
            return t;
        }

        // The charge state as the client reads it: acc_awards and cont_awards are the reached rewards not yet claimed.
        static t_charge_state ChargeState(Ctx c)
        {
            var ch = c.Ps.charge;
            ch.acc_awards.Clear();
            ch.acc_awards.AddRange(c.W.Rows("charge_acc").Where(r => ch.acc_gold >= Int(r, "gold")).Select(r => Int(r, "id")).Except(ch.acc_awards_got));
            ch.cont_awards.Clear();
            ch.cont_awards.AddRange(c.W.Rows("charge_cont").Where(r => ch.cont_charge_times >= Int(r, "day")).Select(r => Int(r, "id")).Except(c.Ps.cont_awards_got));
            return ch;
        }

        static void PlayerExp(Ctx c, int exp)
        {
            var p = c.P;
            for (p.exp += exp; p.exp_max > 0 && p.exp >= p.exp_max; p.level++) p.exp -= p.exp_max;
        }

        static void HeroExp(Ctx c, p_hero h, int exp)
        {
            for (h.exp += exp; h.exp_max > 0 && h.exp >= h.exp_max && h.level < c.P.hero_level;)
            {
                h.exp -= h.exp_max;
                h.level++;
                h.exp_max = Int(c.W.Row("hero_growth", "lv", h.level), "exp", h.exp_max);
            }
            if (h.level >= c.P.hero_level) h.exp = Math.Min(h.exp, h.exp_max);   // at the player's cap the bar stops full
            c.W.OpenSkills(h);
        }

        static p_hero Hero(Ctx c, int id) => c.Ps.heroes.FirstOrDefault(h => h.id == id);

        // A hero as its config describes it (npc line-ups, new heroes from cards).
        static p_hero NewHero(Ctx c, int tid, int id, int level = 1) => c.W.Complete(new p_hero { hero_tid = tid, id = id, level = level });

        static List<p_hero> LineUp(Ctx c, int playerId)
        {
            var ps = c.W.PlayerById(playerId);
            if (ps != null) return (ps.arena.defend_hero_ids.Count > 0 ? ps.arena.defend_hero_ids.Select(id => ps.heroes.FirstOrDefault(h => h.id == id)).Where(h => h != null) : ps.heroes.Take(5)).ToList();
            var npc = c.W.Seed.npcs.FirstOrDefault(n => n.player_id == playerId);
            return npc == null ? new List<p_hero>() : npc.heros.Select(b => NewHero(c, b.hero_tid, b.hero_id, b.level).With(h => h.star = Math.Max(h.star, b.star))).ToList();
        }

        static p_hero_base Base(p_hero h) => new p_hero_base { hero_id = h.id, hero_tid = h.hero_tid, level = h.level, color = h.color, star = h.star };

        static void SendMail(Ctx c, int playerId, IEnumerable<t_mail_one> mails)
        {
            var ps = c.W.PlayerById(playerId);
            if (ps == null) return;
            foreach (var m in mails)
            {
                var mail = Session.Clone(m);
                mail.id = c.W.NextId(); mail.send_time = World.Now; mail.expire_time = World.Now + 7 * 86400;
                ps.mails.Add(mail);
                c.After.Add(() => c.W.Push(playerId, MailNotify, new m_mail_has_new_toc { mail = mail }));
            }
        }

        // ---- account ----
        static void Account()
        {
            On<m_account_auth_tos>(10002, (c, r) =>
            {
                c.S.Account = AccountOf(r.auth_info);
                return new m_account_auth_toc { accid = c.S.Account, uuid = c.S.Account, timestamp = World.Now.ToString(), safecode = World.Safecode(c.S.Account), zone_id = 1 };
            });
            On<m_account_check_tos>(10001, (c, r) =>
            {
                if (!string.IsNullOrEmpty(r.accid)) c.S.Account = r.accid;
                if (c.S.Account == null) return new m_account_check_toc { result = BadArg };
                if (!string.IsNullOrEmpty(r.safecode) && r.safecode != World.Safecode(c.S.Account)) return new m_account_check_toc { result = NoRight };
                c.S.P = c.W.Login(c.S.Account);
                return new m_account_check_toc { role_id = c.P.id };
            });
        }

        // The SDK bridge's auth_info: the account itself, or a JSON / query string that names it.
        static string AccountOf(string info)
        {
            info = (info ?? "").Trim();
            try
            {
                if (info.StartsWith("{"))
                    foreach (var p in System.Text.Json.JsonDocument.Parse(info).RootElement.EnumerateObject())
                        if (p.Name == "accid" || p.Name == "account" || p.Name == "uid") return p.Value.ToString();
            }
            catch (System.Text.Json.JsonException) { }
            var q = info.Split('&').Select(s => s.Split('=')).FirstOrDefault(s => s.Length == 2 && (s[0] == "accid" || s[0] == "account" || s[0] == "uid"));
            return q != null ? q[1] : info.Length > 0 ? info : "guest";
        }

        // ---- player, charge, sign ----
        static void Player()
        {
            On<m_player_info_tos>(11001, (c, r) =>
            {
                int first = c.Ps.first ? 1 : 0;
                c.Ps.first = false;
                return new m_player_info_toc { player = c.P, timestamp = World.Now, is_first = first };
            });
            On<m_player_gold_hand_state_tos>(11002, (c, r) => new m_player_gold_hand_state_toc { times = c.Ps.midas_times, max_times = Int(c.W.Vip(c.P.vip), "gold_hand_times", 10) });
            On<m_player_gold_hand_tos>(11003, (c, r) =>
            {
                var t = new m_player_gold_hand_toc { times = c.Ps.midas_times, max_times = Int(c.W.Vip(c.P.vip), "gold_hand_times", 10), crit = 1 };
                if (c.Ps.midas_times >= t.max_times) return Err(t, NoTimes);
                var cost = c.W.Rows("midas").Where(m => Int(m, "times") <= c.Ps.midas_times + 1).OrderBy(m => Int(m, "times")).LastOrDefault();
                int e = Pay(c, Gold, Int(cost, "gold"));
                if (e != OK) return Err(t, e);
                c.P.coin += Int(c.W.Row("midas_coin", "lv", c.P.level), "coin", 5000);
                t.times = ++c.Ps.midas_times;
                return t;
            });
            On<m_player_change_name_tos>(11004, (c, r) =>
            {
                var name = (r.name ?? "").Trim();
                if (name.Length == 0) return new m_player_change_name_toc { result = NoName };
                if (c.W.People().Any(p => p.nick == name && p.player_id != c.P.id)) return new m_player_change_name_toc { result = NameUsed };
                c.P.nick = name;
                return new m_player_change_name_toc();
            });
            On<m_player_change_avatar_tos>(11005, (c, r) => { c.P.avatar = r.avatar; return new m_player_change_avatar_toc(); });
            On<m_player_power_info_tos>(11006, (c, r) => new m_player_power_info_toc
            {
                power = c.P.energy, power_max = c.P.energy_max, power_last_refresh_time = c.P.energy_refresh_lasttime,
                times = c.Ps.energy_times, times_max = Int(c.W.Vip(c.P.vip), "buy_power_times", 2),
            });
            On<m_player_buy_power_tos>(11007, (c, r) =>
            {
                if (c.Ps.energy_times >= Int(c.W.Vip(c.P.vip), "buy_power_times", 2)) return new m_player_buy_power_toc { result = NoTimes };
                var rule = c.W.Rows("energy_buy").Where(m => Int(m, "times") <= c.Ps.energy_times + 1).OrderBy(m => Int(m, "times")).LastOrDefault();
                int e = Pay(c, Gold, Int(rule, "gold", 50));
                if (e != OK) return new m_player_buy_power_toc { result = e };
                c.Ps.energy_times++;
                c.P.energy += Int(rule, "power", 120);
                return new m_player_buy_power_toc();
            });
            On<m_player_get_vip_gift_tos>(11010, (c, r) =>
            {
                var gift = c.W.Row("gift", "id", Int(c.W.Vip(c.P.vip), "vip_day_gift"));
                if (gift == null) return new m_player_get_vip_gift_toc { result = NoVip };
                if (Today(c.P.last_vip_gift_time)) return new m_player_get_vip_gift_toc { result = Done };
                c.P.last_vip_gift_time = World.Now;
                Give(c, gift, "goods_id");
                return new m_player_get_vip_gift_toc();
            });
            On<m_player_set_client_value_tos>(11011, (c, r) =>
            {
                if (!c.Ps.client_values.TryGetValue(r.type, out var l)) c.Ps.client_values[r.type] = l = new List<int>();
                if (!l.Contains(r.value)) l.Add(r.value);
                return new m_player_set_client_value_toc { type = r.type, value = r.value };
            });
            On<m_player_get_client_value_tos>(11012, (c, r) =>
                new m_player_get_client_value_toc { type = r.type }.With(t => { if (c.Ps.client_values.TryGetValue(r.type, out var l)) t.values.AddRange(l); }));
            On<m_player_charge_shop_buy_times_tos>(11013, (c, r) => new m_player_charge_shop_buy_times_toc().With(t => t.buy_times.AddRange(c.Ps.charge_times)));
            // A purchase counts only when its order was marked paid (World.PaidOrders, set by a test); otherwise it stays unpaid.
            On<m_player_charge_shop_buy_tos>(11014, (c, r) =>
            {
                var t = new m_player_charge_shop_buy_toc();
                t.buy_times.AddRange(c.Ps.charge_times);
                var row = c.W.Row("charge_shop", "id", r.id);
                if (row == null || r.order_id == null || !c.W.PaidOrders.Remove(r.order_id)) return Err(t, BadArg);
                var times = c.Ps.charge_times.FirstOrDefault(x => x.id == r.id);
                if (times == null) { c.Ps.charge_times.Add(times = new t_charge_shop_buy_times { id = r.id }); t.buy_times.Add(times); }
                int gold = Int(row, "gold") * (times.times == 0 && Int(row, "is_double") == 1 ? 2 : 1) + Int(row, "gold_extra");
                times.times++;
                c.P.gold += gold; c.P.vip_exp += Int(row, "gold");
                while (c.W.Row("vip", "level", c.P.vip + 1) is JsonObject next && c.P.vip_exp >= Int(next, "exp")) c.P.vip++;
                if (Int(row, "month_card_day") > 0) c.P.month_card_end_time = Math.Max(World.Now, c.P.month_card_end_time) + Int(row, "month_card_day") * 86400;
                var ch = c.Ps.charge;
                if (!Today(ch.last_charge_time)) ch.cont_charge_times++;
                c.Ps.charge_today = (Today(ch.last_charge_time) ? c.Ps.charge_today : 0) + Int(row, "gold");
                ch.acc_gold += Int(row, "gold"); ch.last_charge_time = World.Now;
                c.Ps.section.charge_acc += Int(row, "gold");
                if (c.Ps.first_charge_state == 0) c.Ps.first_charge_state = 1;
                foreach (var d in c.Ps.day_login.Where(d => d.day == c.Ps.day_login_day && d.state == 0)) d.state = 1;
                // then the server pushes the new charge state and first-recharge state
                c.After.Add(() => { c.Push(11015, new m_player_charge_state_toc { charge_state = ChargeState(c) }); c.Push(11018, new m_player_charge_first_state_toc { state = c.Ps.first_charge_state }); });
                return t;
            });
            On<m_player_charge_state_tos>(11015, (c, r) => new m_player_charge_state_toc { charge_state = ChargeState(c) });
            On<m_player_charge_acc_award_tos>(11016, (c, r) => Claim(c, new m_player_charge_acc_award_toc { id = r.id, charge_state = { c.Ps.charge } }, c.W.Row("charge_acc", "id", r.id),
                c.Ps.charge.acc_awards_got, r.id, row => c.Ps.charge.acc_gold >= Int(row, "gold"), row => c.W.RowReward(row).With(x => x.gold = 0)).With(t => ChargeState(c)));
            On<m_player_charge_cont_award_tos>(11017, (c, r) => Claim(c, new m_player_charge_cont_award_toc { id = r.id, charge_state = { c.Ps.charge } }, c.W.Row("charge_cont", "id", r.id),
                c.Ps.cont_awards_got, r.id, row => c.Ps.charge.cont_charge_times >= Int(row, "day")).With(t => ChargeState(c)));
            On<m_player_charge_first_state_tos>(11018, (c, r) => new m_player_charge_first_state_toc { state = c.Ps.first_charge_state });
            On<m_player_charge_first_get_tos>(11019, (c, r) =>
            {
                if (c.Ps.first_charge_state != 1) return new m_player_charge_first_get_toc { result = c.Ps.first_charge_state == 0 ? Nothing : Done };
                c.Ps.first_charge_state = 2;
                foreach (var id in c.W.GameConfig("first_charge_gift_id")) Give(c, c.W.Row("gift", "id", id), "goods_id");
                return new m_player_charge_first_get_toc();
            });
            On<m_player_gift_card_tos>(11020, (c, r) =>
            {
                var code = (r.card ?? "").Trim();
                if (!c.W.Seed.gift_cards.TryGetValue(code, out var reward) || c.Ps.gift_cards.Contains(code)) return new m_player_gift_card_toc { result = BadCode };
                c.Ps.gift_cards.Add(code);
                return new m_player_gift_card_toc { gift_name = code }.With(t => { t.goods_type_list.AddRange(Money(reward)); t.goods_type_list.AddRange(Give(c, reward)); });
            });
            On<m_player_section_charge_acc_tos>(11021, (c, r) => new m_player_section_charge_acc_toc { sec_charge_state = c.Ps.section });
            On<m_player_section_charge_acc_get_award_tos>(11022, (c, r) =>
            {
                var s = c.Ps.section;
                var t = new m_player_section_charge_acc_get_award_toc { sec_charge_state = s };
                if (s.state == 2) return Err(t, Done);
                if (s.charge_acc < s.charge_need) return Err(t, Nothing);
                s.state = 2;
                AddGoods(c, s.goods_tid, s.goods_num);
                return t;
            });
            On<m_player_sign_state_tos>(11023, (c, r) => new m_player_sign_state_toc { sign_state = SignState(c) });
            On<m_player_sign_tos>(11024, (c, r) =>
            {
                var t = new m_player_sign_toc();
                t.result = Sign(c, DateTime.Today.Day, false, out var tid, out var num);
                t.goods_tid = tid; t.goods_num = num; t.sign_state.Add(c.Ps.sign);
                return t;
            });
            On<m_player_sign_old_tos>(11025, (c, r) =>
            {
                var t = new m_player_sign_old_toc();
                int tid = 0, num = 0;
                t.result = r.day <= 0 || r.day >= DateTime.Today.Day ? BadArg : Sign(c, r.day, true, out tid, out num);
                t.goods_tid = tid; t.goods_num = num;
                t.sign_state.Add(SignState(c));
                return t;
            });
            On<m_player_sign_get_treasure_tos>(11026, (c, r) => Claim(c, new m_player_sign_get_treasure_toc { treasure_id = r.treasure_id, sign_state = { SignState(c) } },
                c.W.Row("sign_treasure", "id", r.treasure_id), c.Ps.sign.gift_got_list, r.treasure_id, row => c.Ps.sign.sign_times >= Int(row, "times"), row => c.W.RowReward(row, "goods_tid", "num")));
        }

        static t_player_sign_state SignState(Ctx c)
        {
            var s = c.Ps.sign;
            if (s.month != DateTime.Today.Month) { s.month = DateTime.Today.Month; s.sign_days.Clear(); s.gift_got_list.Clear(); s.sign_times = 0; }
            return s;
        }

        // Signs a day of this month (a missed day costs its config cost in gold) and gives that day's config reward.
        static int Sign(Ctx c, int day, bool patch, out int tid, out int num)
        {
            var s = SignState(c);
            var row = c.W.Rows("sign").FirstOrDefault(x => Int(x, "month") == s.month && Int(x, "day") == day) ?? c.W.Rows("sign").FirstOrDefault(x => Int(x, "day") == day);
            tid = num = 0;
            if (s.sign_days.Contains(day)) return Done;
            int e = patch ? Pay(c, Gold, Int(row, "cost", 10)) : OK;
            if (e != OK) return e;
            s.sign_days.Add(day); s.sign_times++;
            tid = Int(row, "goods_tid"); num = Int(row, "num");
            if (tid > 0) AddGoods(c, tid, num);
            return OK;
        }

        // ---- heroes and skills ----
        static void Heroes()
        {
            On<m_hero_get_hero_list_tos>(12001, (c, r) => new m_hero_get_hero_list_toc().With(t => t.hero_list.AddRange(c.Ps.heroes)));
            On<m_hero_get_formation_tos>(12002, (c, r) => new m_hero_get_formation_toc().With(t => t.formation.AddRange(c.Ps.formations)));
            On<m_hero_set_formation_tos>(12003, (c, r) =>
            {
                if (r.formation == null) return new m_hero_set_formation_toc { result = BadArg };
                c.Ps.formations.RemoveAll(f => f.type == r.formation.type);
                c.Ps.formations.Add(r.formation);
                return new m_hero_set_formation_toc();
            });
            On<m_hero_equip_tos>(12004, (c, r) =>
            {
                var t = new m_hero_equip_toc { hero_id = r.hero_id, equip_id = r.equip_id };
                var h = Hero(c, r.hero_id);
                var g = GoodsById(c, r.equip_id);
                if (h == null) return Err(t, NoHero);
                if (g == null || g.hero_id != 0 || Int(c.W.Goods(g.goods_tid), "type") != 2) return Err(t, NoGoods);
                if (Int(c.W.Goods(g.goods_tid), "lv") > h.level) return Err(t, NoLevel);
                foreach (var old in h.equips.Where(e => Int(c.W.Goods(e.tid), "subtype") == Int(c.W.Goods(g.goods_tid), "subtype")).ToList())
                {
                    h.equips[h.equips.IndexOf(old)] = new p_hero_equip();
                    var og = GoodsById(c, old.id);
                    if (og != null) { og.hero_id = 0; t.equip_change.Add(og); }
                }
                g.hero_id = h.id;
                h.equips[Int(c.W.Goods(g.goods_tid), "subtype") - 10] = new p_hero_equip { id = g.goods_id, tid = g.goods_tid, stren = g.stren, star = g.star, exp = g.exp };
                t.equip_change.Add(g); t.hero_new.Add(h);
                return t;
            });
            On<m_hero_unequip_tos>(12005, (c, r) =>
            {
                var t = new m_hero_unequip_toc { hero_id = r.hero_id, equip_id = r.equip_id };
                var h = Hero(c, r.hero_id);
                var g = GoodsById(c, r.equip_id);
                if (h == null) return Err(t, NoHero);
                if (g == null || g.hero_id != h.id) return Err(t, NoGoods);
                g.hero_id = 0;
                for (int i = 0; i < h.equips.Count; i++) if (h.equips[i].id == g.goods_id) h.equips[i] = new p_hero_equip();
                t.equip_change.Add(g); t.hero_new.Add(h);
                return t;
            });
            On<m_hero_upgrade_star_tos>(12006, (c, r) =>
            {
                var t = new m_hero_upgrade_star_toc { hero_id = r.hero_id };
                var h = Hero(c, r.hero_id);
                if (h == null) return Err(t, NoHero);
                var cfg = c.W.Row("hero", "id", h.hero_tid);
                var cost = c.W.Row("hero_star", "star", h.star);
                if (cost == null || h.star > Ints(cfg, "materials").Length) return Err(t, MaxLevel);
                int stones = World.At(Ints(cfg, "materials"), h.star - 1);
                if (r.goods_list.Where(g => GoodsById(c, g.goods_id)?.goods_tid == Int(cfg, "star_goods")).Sum(g => g.num) < stones) return Err(t, NoGoods);
                if (!Has(c, Int(cost, "type"), Int(cost, "value"))) return Err(t, Int(cost, "type") == Coin ? NoCoin : NoGold);
                var left = Take(c, r.goods_list);
                if (left == null) return Err(t, NoGoods);
                Pay(c, Int(cost, "type"), Int(cost, "value"));
                h.star++;
                c.W.OpenSkills(h);
                t.hero_change.Add(h); t.goods_change.AddRange(left);
                return t;
            });
            On<m_hero_use_card_tos>(12007, (c, r) =>
            {
                var t = new m_hero_use_card_toc { goods_id = r.goods_id, card_goods_tid = r.goods_tid };
                var card = GoodsById(c, r.goods_id);
                var cfg = c.W.Goods(card?.goods_tid ?? r.goods_tid);
                int heroTid = Int(cfg, "other_data");
                if (Int(cfg, "type") != 5 || c.W.Row("hero", "id", heroTid) == null) return Err(t, BadArg);
                if (card != null && TakeOne(c, card.goods_id) == null) return Err(t, NoGoods);
                if (c.Ps.heroes.Any(h => h.hero_tid == heroTid))
                {
                    t.goods_tid = Int(c.W.Row("hero", "id", heroTid), "star_goods");
                    t.goods_num = c.W.Rule("card_stones", 10);
                    AddGoods(c, t.goods_tid, t.goods_num);
                }
                else
                {
                    var h = NewHero(c, heroTid, c.W.NextId());
                    c.Ps.heroes.Add(h);
                    t.hero_change.Add(h);
                }
                return t;
            });
            On<m_hero_upgrade_skill_tos>(12008, (c, r) =>
            {
                var t = new m_hero_upgrade_skill_toc { hero_id = r.hero_id, skill_id = r.skill_id };
                var h = Hero(c, r.hero_id);
                var s = h?.skills.FirstOrDefault(k => k.skill_id == r.skill_id);
                if (h == null) return Err(t, NoHero);
                var next = c.W.Row("skill_lv", "id", Int(c.W.Row("skill_lv", "id", r.skill_id), "next_id"));
                if (s == null || next == null) return Err(t, MaxLevel);
                if (Int(next, "player_lv") > h.level) return Err(t, NoLevel);
                if (c.P.skill_point < 1) return Err(t, NoTimes);
                int e = Pay(c, Coin, Int(next, "coin"));
                if (e != OK) return Err(t, e);
                if (c.P.skill_point-- >= Int(c.W.Vip(c.P.vip), "skill_point_max", 10)) c.P.skill_point_last_time = World.Now;
                s.skill_id = Int(next, "id");
                t.hero_change.Add(h);
                return t;
            });
            On<m_hero_buy_skill_point_tos>(12009, (c, r) =>
            {
                if (Int(c.W.Vip(c.P.vip), "can_buy_skill_point") == 0) return new m_hero_buy_skill_point_toc { result = NoVip };
                int e = Pay(c, Gold, c.W.Rule("skill_point_gold", 50));
                if (e != OK) return new m_hero_buy_skill_point_toc { result = e };
                c.P.skill_point += Int(c.W.Vip(c.P.vip), "skill_point_max", 10);
                return new m_hero_buy_skill_point_toc();
            });
        }

        // ---- goods, shops, chests ----
        static void Goods()
        {
            On<m_goods_get_goods_list_tos>(13001, (c, r) => new m_goods_get_goods_list_toc { location = r.location }.With(t => t.goods_list.AddRange(c.Ps.goods)));
            On<m_goods_use_tos>(13002, (c, r) =>
            {
                var t = new m_goods_use_toc();
                if (r.goods_list.Any(u => u.hero_id != 0 && Hero(c, u.hero_id) == null)) return Err(t, NoHero);
                var uses = r.goods_list.Select(u => (u, cfg: c.W.Goods(GoodsById(c, u.goods_id)?.goods_tid ?? 0), n: Math.Max(1, u.num))).ToList();
                if (uses.Any(x => Int(x.cfg, "type") != 1 && Int(x.cfg, "type") != 7)) return Err(t, BadArg);
                var left = Take(c, uses.Select(x => new p_goods_list { goods_id = x.u.goods_id, num = x.n }));
                if (left == null) return Err(t, NoGoods);
                foreach (var (u, cfg, n) in uses)
                {
                    if (Int(cfg, "type") == 7) { GiveGift(c, Int(cfg, "id"), n); continue; }
                    var h = Hero(c, u.hero_id);
                    if (h != null) { HeroExp(c, h, Int(cfg, "exp") * n); if (!t.hero_change.Contains(h)) t.hero_change.Add(h); }
                    else if (Int(cfg, "exp") > 0) PlayerExp(c, Int(cfg, "exp") * n);
                    else if (Int(cfg, "subtype") == 10) c.P.energy += Int(cfg, "other_data") * n;
                }
                t.goods_change.AddRange(left);
                return t;
            });
            On<m_goods_strengthen_tos>(13003, (c, r) =>
            {
                var t = new m_goods_strengthen_toc { goods_id = r.goods_id };
                var g = GoodsById(c, r.goods_id);
                if (g == null || r.stren <= g.stren) return Err(t, BadArg);
                t.stren = g.stren;
                int color = Int(c.W.Goods(g.goods_tid), "color");
                var steps = Enumerable.Range(g.stren + 1, r.stren - g.stren).Select(s => c.W.Rows("strengthen").FirstOrDefault(x => Int(x, "stren") == s && Int(x, "color") == color)).ToList();
                if (steps.Any(s => s == null) || r.stren > c.P.level) return Err(t, MaxLevel);
                int e = Pay(c, Coin, steps.Sum(s => Int(s, "coin")));
                if (e != OK) return Err(t, e);
                t.stren = g.stren = r.stren;
                EquipChanged(c, g, t.hero_change);
                return t;
            });
            On<m_goods_upgrade_star_tos>(13004, (c, r) =>
            {
                var t = new m_goods_upgrade_star_toc { goods_id = r.goods_id };
                var g = GoodsById(c, r.goods_id);
                if (g == null || r.goods_list.Any(m => m.goods_id == r.goods_id)) return Err(t, BadArg);
                t.star = g.star; t.exp = g.exp;
                var row = c.W.Rows("goods_upgrade").FirstOrDefault(x => Int(x, "color") == Int(c.W.Goods(g.goods_tid), "color") && Int(x, "star") == g.star + 1);
                if (row == null) return Err(t, MaxLevel);
                if (r.goods_list.Sum(m => m.num) < Int(row, "num")) return Err(t, NoGoods);
                if (!Has(c, Int(row, "consume_type"), Int(row, "consume_value"))) return Err(t, Int(row, "consume_type") == Coin ? NoCoin : NoGold);
                var left = Take(c, r.goods_list);
                if (left == null) return Err(t, NoGoods);
                int e = Pay(c, Int(row, "consume_type"), Int(row, "consume_value"));
                if (e != OK) return Err(t, e);
                t.star = ++g.star; t.exp = g.exp = 0;
                t.goods_change.AddRange(left);
                EquipChanged(c, g, t.hero_change);
                return t;
            });
            On<m_goods_shop_info_tos>(13005, (c, r) =>
            {
                var shops = c.Ps.shops.Where(s => (r.shop_id == 0 || s.shop_id == r.shop_id) && (Int(c.W.Row("shop", "id", s.shop_id), "disappear_time") == 0 || s.disappear_time > World.Now)).ToList();
                if (shops.Count == 0) return new m_goods_shop_info_toc { result = ShopClosed };
                foreach (var s in shops.Where(s => s.refresh_time <= World.Now)) s.refresh_time = NextRefresh(Ints(c.W.Row("shop", "id", s.shop_id), "refresh_time"));
                foreach (var s in shops.Take(shops.Count - 1)) c.Push(ShopInfo, new m_goods_shop_info_toc { result = OK, shop_info = { s } });
                return new m_goods_shop_info_toc { shop_info = { shops.Last() } };
            });
            On<m_goods_shop_buy_tos>(13006, (c, r) =>
            {
                var t = new m_goods_shop_buy_toc { shop_id = r.shop_id, goods_tid = r.goods_tid };
                var item = c.Ps.shops.FirstOrDefault(s => s.shop_id == r.shop_id)?.shop_goods.FirstOrDefault(g => g.shop_goods_id == r.shop_goods_id);
                if (item == null || item.goods_tid != r.goods_tid) return Err(t, BadArg);
                if (item.num <= 0) return Err(t, SoldOut);
                if (c.P.vip < item.vip_limit) return Err(t, NoVip);
                int e = Pay(c, item.price_type, item.price * Math.Max(1, item.discount == 0 ? 100 : item.discount) / 100);
                if (e != OK) return Err(t, e);
                if (Int(c.W.Goods(item.goods_tid), "type") == 7) GiveGift(c, item.goods_tid, item.num);
                else AddGoods(c, item.goods_tid, item.num);
                item.num = 0;
                return t;
            });
            On<m_goods_shop_refresh_tos>(13007, (c, r) =>
            {
                var t = new m_goods_shop_refresh_toc();
                var shop = c.Ps.shops.FirstOrDefault(s => s.shop_id == r.shop_id);
                if (shop == null) return Err(t, ShopClosed);
                t.shop_info.Add(shop);
                var cfg = c.W.Row("shop", "id", shop.shop_id);
                int e = Pay(c, Int(cfg, "refresh_cost_type", Gold), World.At(Ints(cfg, "refresh_cost"), shop.refresh_times, shop.refresh_cost));
                if (e != OK) return Err(t, e);
                shop.refresh_times++;
                shop.refresh_cost = World.At(Ints(cfg, "refresh_cost"), shop.refresh_times, shop.refresh_cost);
                foreach (var g in shop.shop_goods) g.num = Math.Max(g.num, 1);
                if (shop.shop_goods.Count > 1) { var first = shop.shop_goods[0]; shop.shop_goods.RemoveAt(0); shop.shop_goods.Add(first); }
                return t;
            });
            On<m_goods_shop_sell_tos>(13008, (c, r) =>
            {
                var sold = r.goods_list.Select(s => (cfg: c.W.Goods(GoodsById(c, s.goods_id)?.goods_tid ?? 0), s.num)).ToList();
                if (sold.Any(s => Int(s.cfg, "is_sell") == 0)) return new m_goods_shop_sell_toc { result = BadArg };
                if (Take(c, r.goods_list) == null) return new m_goods_shop_sell_toc { result = NoGoods };
                c.P.coin += sold.Sum(s => Int(s.cfg, "price") * s.num);
                return new m_goods_shop_sell_toc();
            });
            On<m_goods_treasurebox_info_tos>(13009, (c, r) => new m_goods_treasurebox_info_toc().With(t => t.box_list.AddRange(c.Ps.chests)));
            On<m_goods_treasurebox_open_tos>(13010, (c, r) =>
            {
                var t = new m_goods_treasurebox_open_toc { box_id = r.box_id, times = r.times };
                var box = c.Ps.chests.FirstOrDefault(b => b.box_id == r.box_id);
                var cfg = c.W.Row("chest", "id", r.box_id);
                if (box == null || cfg == null || (r.times != 1 && r.times != 10)) return Err(t, BadArg);
                t.box_info.Add(box);
                bool free = r.times == 1 && box.free_now_times < Int(cfg, "times") && box.free_next_time <= World.Now;
                int e = free ? OK : Pay(c, Int(cfg, "price_type"), r.times == 1 ? World.At(Ints(cfg, "price_one"), box.today_times) : Int(cfg, "price_ten"));
                if (e != OK) return Err(t, e);
                if (free) { box.free_now_times++; box.free_next_time = World.Now + c.W.Rule("chest_free_cd", 600); }
                box.times += r.times; box.today_times += r.times;
                if (r.times == 10) box.ten_open_times++;
                var listed = (cfg["goods_list"]?.ToString() ?? "").Split(',', '&').Select(x => int.TryParse(x, out var n) ? new[] { n, 1 } : null).Where(x => x != null).ToList();
                var pool = listed.Count > 0 ? listed : c.W.Reward("chest" + r.box_id).goods;
                for (int i = 0; i < r.times && pool.Count > 0; i++)
                {
                    var g = pool[(box.times - r.times + i) % pool.Count];
                    // a drawn hero card is not kept: UIChestOpen hands it on to be used by its type id (12007, goods_id 0)
                    if (Int(c.W.Goods(g[0]), "type") != 5) AddGoods(c, g[0], g[1]);
                    t.goods_type_list.Add(new p_goods_type_list { goods_tid = g[0], num = g[1] });
                }
                return t;
            });
            On<m_goods_compose_tos>(13011, (c, r) =>
            {
                var t = new m_goods_compose_toc { compose_id = r.compose_id };
                var cfg = c.W.Row("compose", "compose_id", r.compose_id);
                if (cfg == null) return Err(t, BadArg);
                int[] ids = Ints(cfg, "material_id"), nums = Ints(cfg, "material_num");
                for (int i = 0; i < ids.Length; i++)
                    if (ids[i] > 0 && r.goods_list.Where(g => GoodsById(c, g.goods_id)?.goods_tid == ids[i]).Sum(g => g.num) < World.At(nums, i)) return Err(t, NoMaterial);
                if (c.P.coin < Int(cfg, "coin")) return Err(t, NoCoin);
                if (Take(c, r.goods_list) == null) return Err(t, NoMaterial);
                c.P.coin -= Int(cfg, "coin");
                t.goods_id = AddGoods(c, Int(cfg, "goods_tid"), 1)?.goods_id ?? 0;
                return t;
            });
            On<m_goods_open_box_tos>(13012, (c, r) =>
            {
                var t = new m_goods_open_box_toc { goods_id = r.goods_id };
                var g = GoodsById(c, r.goods_id);
                if (g == null || Int(c.W.Goods(g.goods_tid), "type") != 6) return Err(t, BadArg);
                var key = c.W.Rule("box_key" + g.goods_tid, 0);
                var keyGoods = c.Ps.goods.FirstOrDefault(x => x.goods_tid == key);
                if (key > 0 && keyGoods == null) return Err(t, NoGoods);
                t.key_id = keyGoods?.goods_id ?? 0;
                if (keyGoods != null) TakeOne(c, keyGoods.goods_id);
                var contents = c.W.Reward("box" + g.goods_tid);
                TakeOne(c, r.goods_id);
                t.goods_type_list.AddRange(Money(contents));
                t.goods_type_list.AddRange(Give(c, contents));
                // the answer has no player: the new money goes to the HUD as the player's info
                c.After.Add(() => c.Push(11001, new m_player_info_toc { player = c.P, timestamp = World.Now }));
                return t;
            });
        }

        // The next of the shop table's refresh hours (local time), from now.
        static int NextRefresh(int[] hours)
        {
            var now = DateTime.Now;
            var next = hours.Select(h => now.Date.AddHours(h)).Select(t => t > now ? t : t.AddDays(1)).DefaultIfEmpty(now.Date.AddDays(1)).Min();
            return (int)new DateTimeOffset(next).ToUnixTimeSeconds();
        }

        static void EquipChanged(Ctx c, p_goods_goods_info g, List<p_hero> heroChange)
        {
            var h = Hero(c, g.hero_id);
            var e = h?.equips.FirstOrDefault(x => x.id == g.goods_id);
            if (e == null) return;
            e.stren = g.stren; e.star = g.star; e.exp = g.exp;
            heroChange.Add(h);
        }
    }
}
