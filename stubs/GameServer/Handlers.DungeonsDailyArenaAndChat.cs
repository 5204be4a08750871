// Stand-in for the game server: the request table, continued — dungeons, tower, tasks, mail, to-do list, activities, arena,
// chat, ranks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using proto;

namespace GameServer
{
    static partial class Handlers
    {
        static t_dungeon_state DungeonState(Ctx c, int id)
        {
            var s = c.Ps.dungeons.FirstOrDefault(d => d.dungeon_id == id);
            if (s == null) c.Ps.dungeons.Add(s = new t_dungeon_state { dungeon_id = id });
            return s;
        }

        static List<p_dungeon_drops> Drops(Ctx c, int dungeonId) =>
            Ints(c.W.Row("dungeon", "id", dungeonId), "drops").Select(tid => new p_dungeon_drops { goods_tid = tid, num = 1 }).ToList();

        // The attempts used since the last reset, as UIDungeonEntry counts them: times counts all, each reset gives a round back.
        static int Used(t_dungeon_state s, JsonObject dungeon) => s.times - s.reset * Int(dungeon, "times");

        static int Power(JsonObject dungeon) => Int(dungeon, "power");

        static void Dungeons()
        {
            On<m_dungeon_state_tos>(14003, (c, r) => new m_dungeon_state_toc().With(t => t.dungeon_state.AddRange(c.Ps.dungeons)));
            On<m_dungeon_enter_tos>(14001, (c, r) =>
            {
                var t = new m_dungeon_enter_toc { dungeon_id = r.dungeon_id, battle_type = r.battle_type };
                var cfg = c.W.Row("dungeon", "id", r.dungeon_id);
                if (cfg == null) return Err(t, BadArg);
                var s = DungeonState(c, r.dungeon_id);
                t.dungeon_state.Add(s);
                int weekday = DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Today.DayOfWeek;
                if (Ints(cfg, "open_week").Length > 0 && !Ints(cfg, "open_week").Contains(weekday)) return Err(t, NotOpen);
                if (Int(cfg, "lv") > c.P.level) return Err(t, NoLevel);
                if (Int(cfg, "times") > 0 && Used(s, cfg) >= Int(cfg, "times")) return Err(t, NoTimes);
                if (s.last_finish_time + Int(cfg, "cd") > World.Now) return Err(t, Cooldown);
                if (c.P.energy < Power(cfg)) return Err(t, NoEnergy);
                c.P.energy -= Power(cfg);
                c.Ps.pending_dungeon = r.dungeon_id;
                c.Ps.pending_heroes = r.formation?.heroid.Where(id => id > 0).ToList() ?? new List<int>();
                foreach (var stage in Ints(cfg, "stages").DefaultIfEmpty(1))
                    t.drops.Add(new p_dungeon_stage_drops { stateid = stage }.With(d => { if (stage == Ints(cfg, "stages").LastOrDefault()) d.drops.AddRange(Drops(c, r.dungeon_id)); }));
                return t;
            });
            On<m_dungeon_finish_tos>(14002, (c, r) =>
            {
                int id = r.dungeon_id != 0 ? r.dungeon_id : c.Ps.pending_dungeon;
                var t = new m_dungeon_finish_toc { dungeon_id = id, battle_result = r.battle_result, star = r.star };
                if (id == 0 || id != c.Ps.pending_dungeon) return Err(t, BadArg);
                c.Ps.pending_dungeon = 0;
                var cfg = c.W.Row("dungeon", "id", id);
                if (r.battle_result == 1)
                {
                    var s = DungeonState(c, id);
                    s.star = Math.Max(s.star, Math.Min(3, r.star)); s.times++; s.last_finish_time = World.Now;
                    foreach (var d in Drops(c, id)) AddGoods(c, d.goods_tid, d.num);
                    c.P.coin += Int(cfg, "coin");
                    PlayerExp(c, Power(cfg));
                    t.team_exp = Int(cfg, "team_exp");
                    foreach (var h in c.Ps.pending_heroes.Select(hid => Hero(c, hid)).Where(h => h != null)) { HeroExp(c, h, t.team_exp); t.heros.Add(h); }
                    var mystery = c.Ps.shops.FirstOrDefault(sh => Int(c.W.Row("shop", "id", sh.shop_id), "disappear_time") > 0 && sh.disappear_time < World.Now);
                    if (mystery != null && c.W.Rule("mystery_shop_chance", 0) > Rng.Next(100))
                    {
                        mystery.disappear_time = World.Now + Int(c.W.Row("shop", "id", mystery.shop_id), "disappear_time");
                        c.After.Add(() => c.Push(ShopOpen, new m_goods_shop_open_toc { shop_id = mystery.shop_id }));
                    }
                }
                t.dungeon_state.AddRange(c.Ps.dungeons);
                return t;
            });
            On<m_dungeon_farm_tos>(14004, (c, r) =>
            {
                var t = new m_dungeon_farm_toc { dungeon_id = r.dungeon_id, times = r.times };
                var cfg = c.W.Row("dungeon", "id", r.dungeon_id);
                var s = DungeonState(c, r.dungeon_id);
                t.dungeon_state.Add(s);
                var vip = c.W.Vip(c.P.vip);
                if (cfg == null || r.times <= 0) return Err(t, BadArg);
                if (Int(vip, "can_sweep") == 0 || (r.times > 1 && Int(vip, "can_sweep_multi") == 0)) return Err(t, NoVip);
                if (s.star < 3) return Err(t, NoRight);
                if (Int(cfg, "times") > 0 && Used(s, cfg) + r.times > Int(cfg, "times")) return Err(t, NoTimes);
                if (c.P.energy < Power(cfg) * r.times) return Err(t, NoEnergy);
                int ticket = c.W.Rule("sweep_goods_tid", 2031);
                var scroll = c.Ps.goods.FirstOrDefault(g => g.goods_tid == ticket);
                if (ticket > 0 && (scroll == null || scroll.num < r.times)) return Err(t, NoGoods);
                if (scroll != null) TakeOne(c, scroll.goods_id, r.times);
                c.P.energy -= Power(cfg) * r.times; s.times += r.times; s.last_finish_time = World.Now;
                for (int i = 0; i < r.times; i++)
                {
                    var drops = Drops(c, r.dungeon_id);
                    foreach (var d in drops) AddGoods(c, d.goods_tid, d.num);
                    c.P.coin += Int(cfg, "coin"); PlayerExp(c, Power(cfg));
                    t.drops.Add(new p_dungeon_dungeon_drops { coin = Int(cfg, "coin"), exp = Int(cfg, "team_exp") }.With(x => x.drops.AddRange(drops)));
                }
                return t;
            });
            On<m_dungeon_reset_tos>(14005, (c, r) =>
            {
                var t = new m_dungeon_reset_toc { dungeon_id = r.dungeon_id };
                var cfg = c.W.Row("dungeon", "id", r.dungeon_id);
                var s = DungeonState(c, r.dungeon_id);
                t.dungeon_state.Add(s);
                if (cfg == null) return Err(t, BadArg);
                if (s.reset >= Int(c.W.Vip(c.P.vip), "reset_dungeon_times")) return Err(t, NoVip);
                int e = Pay(c, Gold, World.At(Ints(cfg, "reset_cost"), s.reset, 50));
                if (e != OK) return Err(t, e);
                s.reset++;
                return t;
            });
            On<m_dungeon_treasure_state_tos>(14006, (c, r) => new m_dungeon_treasure_state_toc { dungeon_type = r.dungeon_type }.With(t => t.treasure_id_got.AddRange(c.Ps.dungeon_chests)));
            On<m_dungeon_treasure_open_tos>(14007, (c, r) => Claim(c, new m_dungeon_treasure_open_toc { treasure_id = r.treasure_id }, c.W.Row("dungeon_chest", "id", r.treasure_id), c.Ps.dungeon_chests, r.treasure_id,
                cfg => Ints(cfg, "dungeons").All(d => (c.Ps.dungeons.FirstOrDefault(x => x.dungeon_id == d)?.star ?? 0) >= Int(cfg, "star"))).With(t => t.treasure_id_got.AddRange(c.Ps.dungeon_chests)));
        }

        static m_tower_info_toc TowerInfo(Ctx c) => new m_tower_info_toc { stage = c.Ps.tower_stage, state = c.Ps.tower_state, reset_times = c.Ps.tower_reset_times };

        static m_task_update_toc TaskFlags(Ctx c) => new m_task_update_toc().With(t => t.state_update.AddRange(new[] { 1, 2 }
            .Select(ty => new t_task_update_item { type = ty, has_complete = c.Ps.tasks.Any(k => k.type == ty && k.state == 1) ? 1 : 0 })));

        // ---- tower, tasks, mail, to-do list, activities ----
        static void Daily()
        {
            On<m_tower_info_tos>(17002, (c, r) => TowerInfo(c));
            On<m_tower_team_tos>(17001, (c, r) =>
            {
                var npcs = c.W.Seed.npcs;
                var npc = npcs.Count == 0 ? new t_arena_target() : npcs[Math.Abs(r.stage) % npcs.Count];
                return new m_tower_team_toc { stage = r.stage, player_id = npc.player_id, avatar = npc.avatar, nick = npc.nick ?? "", level = npc.level }
                    .With(t => t.hero_list.AddRange(LineUp(c, npc.player_id)));
            });
            On<m_tower_enter_tos>(17006, (c, r) => new m_tower_enter_toc { dungeon_id = r.dungeon_id, battle_type = r.battle_type, result = c.Ps.tower_state == 1 ? OK : Done });
            On<m_tower_battle_info_tos>(17003, (c, r) =>
            {
                var t = new m_tower_battle_info_toc { stage = r.stage, battle_result = r.battle_result };
                if (r.stage != c.Ps.tower_stage || c.Ps.tower_state != 1) t.result = BadArg;
                else if (r.battle_result == 1) c.Ps.tower_state = 2;
                var info = TowerInfo(c);
                info.hero_list.AddRange(r.hero_list); info.mon_list.AddRange(r.mon_list);
                t.tower_info.Add(info); t.hero_list.AddRange(r.hero_list);
                return t;
            });
            On<m_tower_open_treasure_tos>(17004, (c, r) =>
            {
                if (c.Ps.tower_state != 2) return new m_tower_open_treasure_toc { result = BadArg };
                c.Ps.tower_stage++; c.Ps.tower_state = 1;
                var row = c.W.Rows("tower_award").Where(x => Int(x, "stage") == c.Ps.tower_stage - 1 && Int(x, "level") <= c.P.level).OrderBy(x => Int(x, "level")).LastOrDefault();
                var t = new m_tower_open_treasure_toc { coin = Int(row, "coin"), score = Int(row, "score_tower") };
                c.P.coin += t.coin; c.P.score_tower += t.score;
                var g = Give(c, c.W.Reward("tower_chest")).FirstOrDefault();
                if (g != null) { t.goods_tid = g.goods_tid; t.goods_num = g.num; }
                return t;
            });
            On<m_tower_reset_tos>(17005, (c, r) =>
            {
                var t = new m_tower_reset_toc();
                if (c.Ps.tower_reset_times <= 0) t.result = NoTimes;
                else { c.Ps.tower_reset_times--; c.Ps.tower_stage = 1; c.Ps.tower_state = 1; }
                t.tower_info.Add(TowerInfo(c));
                return t;
            });

            On<m_task_list_tos>(15001, (c, r) => new m_task_list_toc().With(t => t.task_list.AddRange(c.Ps.tasks)));
            On<m_task_finish_tos>(15002, (c, r) =>
            {
                var t = new m_task_finish_toc { task_id = r.task_id };
                var task = c.Ps.tasks.FirstOrDefault(k => k.task_id == r.task_id);
                if (task == null || task.state != 1) t.result = task == null ? BadArg : Nothing;
                else
                {
                    c.Ps.tasks.Remove(task);
                    Give(c, c.W.Row("task", "id", r.task_id));
                    foreach (var next in c.W.Rows("task").Where(x => Int(x, "prev") == r.task_id))   // the config's next task in the chain starts
                        c.Ps.tasks.Add(new t_task { task_id = Int(next, "id"), type = Int(next, "type"), content = { new t_task_content { type = Int(next, "type"), num = 1 } } });
                    c.After.Add(() => c.Push(TaskUpdate, TaskFlags(c)));
                }
                t.task_list.AddRange(c.Ps.tasks);
                return t;
            });

            On<m_mail_list_tos>(16001, (c, r) => new m_mail_list_toc().With(t => t.mail_list.AddRange(c.Ps.mails)));
            On<m_mail_read_tos>(16002, (c, r) =>
            {
                var m = c.Ps.mails.FirstOrDefault(x => x.id == r.id);
                if (m == null) return new m_mail_read_toc { id = r.id, result = BadArg };
                m.is_read = 1;
                return new m_mail_read_toc { id = r.id };
            });
            On<m_mail_get_attachment_tos>(16003, (c, r) =>
            {
                var m = c.Ps.mails.FirstOrDefault(x => x.id == r.id);
                if (m == null) return new m_mail_get_attachment_toc { id = r.id, result = BadArg };
                Give(c, new Reward { gold = m.gold, coin = m.coin, goods = m.mail_goods.Select(g => new[] { g.goods_tid, g.goods_num }).ToList() });
                c.Ps.mails.Remove(m);
                return new m_mail_get_attachment_toc { id = r.id, is_del = 1 };
            });

            On<m_daily_activity_list_tos>(18001, (c, r) => new m_daily_activity_list_toc().With(t => t.daily_activity_list.AddRange(c.Ps.todolist)));
            On<m_daily_activity_finish_tos>(18002, (c, r) =>
            {
                var t = new m_daily_activity_finish_toc { activity_id = r.activity_id };
                var a = c.Ps.todolist.FirstOrDefault(x => x.activity_id == r.activity_id);
                var cfg = c.W.Row("todolist", "id", r.activity_id);
                if (a == null || cfg == null || a.state != 1) t.result = a == null || cfg == null ? BadArg : Nothing;
                else
                {
                    a.state = 2;
                    c.Ps.activity.act_value += Int(cfg, "act_value");
                    Give(c, cfg);
                    c.After.Add(() => c.Push(TodolistUpdate, new m_daily_activity_update_toc { has_complete = c.Ps.todolist.Any(x => x.state == 1) ? 1 : 0 }));
                }
                t.daily_activity_list.AddRange(c.Ps.todolist); t.daily_activity_state.Add(c.Ps.activity);
                return t;
            });
            On<m_daily_activity_state_tos>(18004, (c, r) => new m_daily_activity_state_toc { daily_activity_state = c.Ps.activity });
            On<m_daily_activity_get_award_tos>(18005, (c, r) =>
            {
                var t = new m_daily_activity_get_award_toc();
                var a = c.Ps.activity;
                foreach (var row in c.W.Rows("todo_award").Where(x => Int(x, "activity") <= a.act_value && !a.award_id_list.Contains(Int(x, "id"))))
                {
                    a.award_id_list.Add(Int(row, "id")); t.award_id_list.Add(Int(row, "id"));
                    Give(c, row);
                }
                if (t.award_id_list.Count == 0) t.result = Nothing;
                t.daily_activity_state.Add(a);
                return t;
            });

            On<m_day_login_state_tos>(18006, (c, r) => new m_day_login_state_toc
            {
                day = c.Ps.day_login_day, charge_gold = Today(c.Ps.charge.last_charge_time) ? c.Ps.charge_today : 0,
                today_end_time = (int)new DateTimeOffset(DateTime.Today.AddDays(1)).ToUnixTimeSeconds(),
            }.With(t => t.gift_state.AddRange(c.Ps.day_login)));
            On<m_day_login_get_gift_tos>(18007, (c, r) =>
            {
                var s = c.Ps.day_login.FirstOrDefault(x => x.day == r.day);
                var cfg = c.W.Row("day_login", "day", r.day);
                if (s == null || cfg == null) return new m_day_login_get_gift_toc { result = BadArg };
                if (s.state == 2) return new m_day_login_get_gift_toc { result = Done };
                if (s.state != 1) return new m_day_login_get_gift_toc { result = Nothing };
                s.state = 2;
                Give(c, c.W.RowReward(cfg).With(x => x.gold = 0));
                return new m_day_login_get_gift_toc();
            });
            On<m_lucky_wheel_state_tos>(18008, (c, r) => new m_lucky_wheel_state_toc { state = { c.Ps.lucky } });
            On<m_lucky_wheel_turn_tos>(18009, (c, r) =>
            {
                var s = c.Ps.lucky;
                var t = new m_lucky_wheel_turn_toc { state = { s } };
                var rules = c.W.Rules("lucky_wheel");
                if (s.end_time < World.Now) return Err(t, NotOpen);
                if (Int(rules, "times_limit") > 0 && s.times >= Int(rules, "times_limit")) return Err(t, NoTimes);
                if (s.times >= Int(rules, "free_times"))
                {
                    int e = Pay(c, Gold, World.At(Ints(rules, "cost"), s.times, 20));   // the price the wheel shows for this turn
                    if (e != OK) return Err(t, e);
                }
                s.times++; s.star++;
                var pool = c.W.Rows("lucky_wheel_award");
                var award = pool.Count == 0 ? null : pool[Rng.Next(pool.Count)];
                t.pos = Int(award, "pos");
                if (award != null) AddGoods(c, Int(award, "goods_tid"), Int(award, "goods_num"));
                return t;
            });
            On<m_lucky_wheel_get_award_tos>(18010, (c, r) => Claim(c, new m_lucky_wheel_get_award_toc(), c.W.Row("lucky_wheel_star", "id", r.award_id), c.Ps.lucky_awards, r.award_id,
                cfg => c.Ps.lucky.star >= Int(cfg, "star")));
            // award_ids: the activity's reward the player's rank reaches and has not taken yet (the client shows its claim button)
            On<m_rank_activity_state_tos>(18011, (c, r) => new m_rank_activity_state_toc
            {
                activity_id = r.activity_id, activity_state = 1, end_time = World.Now + 3 * 86400, rank = c.W.Rule("rank_activity_rank", 3),
            }.With(t => t.award_ids.AddRange(c.W.Rows("rank_activity").Where(x => Int(x, "activity_id") == r.activity_id && t.rank >= Int(x, "from") && t.rank <= Int(x, "to"))
                .Select(x => Int(x, "award_id")).Where(id => !c.Ps.rank_awards.Contains(id)))));
            On<m_rank_activity_get_rank_award_tos>(18012, (c, r) =>
            {
                int rank = c.W.Rule("rank_activity_rank", 3);
                return Claim(c, new m_rank_activity_get_rank_award_toc { award_id = r.award_id }, c.W.Row("rank_activity", "award_id", r.award_id), c.Ps.rank_awards, r.award_id,
                    cfg => rank >= Int(cfg, "from") && rank <= Int(cfg, "to"));
            });
        }

        // ---- arena ----
        static void Arena()
        {
            On<m_arena_info_tos>(19001, (c, r) => new m_arena_info_toc { arena_state = { ArenaState(c, false) } });
            On<m_arena_change_target_tos>(19008, (c, r) => new m_arena_change_target_toc { arena_state = { ArenaState(c, true) } });
            On<m_arena_challenge_tos>(19002, (c, r) =>
            {
                var t = new m_arena_challenge_toc { player_id = r.player_id, seed = Rng.Next(1, 100000), timestamp = World.Now };
                var a = ArenaState(c, false);
                if (c.W.Person(r.player_id) == null || r.player_id == c.P.id) return Err(t, BadArg);
                if (a.times >= Int(c.W.Rules("arena"), "challenge_times", 5)) return Err(t, NoTimes);
                if (Int(c.W.Vip(c.P.vip), "reset_arena_cd_times") == 0 && a.last_challenge_time + Int(c.W.Rules("arena"), "challenge_cd") > World.Now) return Err(t, Cooldown);
                c.Ps.pending_target = r.player_id; c.Ps.pending_seed = t.seed;
                c.Ps.pending_heroes = r.formation?.heroid.Where(id => id > 0).ToList() ?? new List<int>();
                t.heros.AddRange(LineUp(c, r.player_id));
                return t;
            });
            On<m_arena_challenge_result_tos>(19003, (c, r) =>
            {
                var t = new m_arena_challenge_result_toc { battle_result = r.battle_result };
                var target = c.W.Person(c.Ps.pending_target);
                var a = ArenaState(c, false);
                if (target == null) return Err(t.With(x => x.arena_state.Add(a)), BadArg);
                c.Ps.pending_target = 0;
                a.times++; a.last_challenge_time = World.Now;
                int old = a.rank;
                if (r.battle_result == 1 && target.rank < a.rank) { int won = target.rank; SetRank(c, target.player_id, old); a.rank = won; }
                var rec = new t_arena_battle_record
                {
                    record_id = c.W.NextId(), battle_result = r.battle_result, old_rank = old, new_rank = a.rank, time = World.Now,
                    attacker_id = c.P.id, attacker_nick = c.P.nick ?? "", attacker_level = c.P.level, attacker_avatar = c.P.avatar,
                    defender_id = target.player_id, defender_nick = target.nick ?? "", defender_level = target.level, defender_avatar = target.avatar,
                };
                var replay = Replay(c, rec, c.Ps.pending_seed);
                replay.attacker_heros.Clear(); replay.attacker_heros.AddRange(c.Ps.pending_heroes.Select(id => Hero(c, id)).Where(h => h != null));
                replay.event_list.AddRange(r.event_list); replay.skill_list.AddRange(r.skill_list);
                c.W.Replays[rec.record_id] = replay;
                c.Ps.arena_records.Insert(0, rec);
                c.W.PlayerById(target.player_id)?.arena_records.Insert(0, rec);
                c.After.Add(() => { c.Push(ArenaRecordUpdate, new m_arena_battle_record_update_toc()); c.W.Push(target.player_id, ArenaRecordUpdate, new m_arena_battle_record_update_toc()); });
                t.arena_state.Add(ArenaState(c, true));
                return t;
            });
            On<m_arena_challenge_time_reset_tos>(19004, (c, r) =>
            {
                var a = ArenaState(c, false);
                var t = new m_arena_challenge_time_reset_toc { arena_state = { a } };
                int e = Pay(c, Gold, World.At(Ints(c.W.Rules("arena"), "challenge_time_reset_cost"), a.challenge_time_reset_times, 10));
                if (e != OK) return Err(t, e);
                a.last_challenge_time = 0; a.challenge_time_reset_times++;
                return t;
            });
            On<m_arena_challenge_times_reset_tos>(19005, (c, r) =>
            {
                var a = ArenaState(c, false);
                var t = new m_arena_challenge_times_reset_toc { arena_state = { a } };
                if (a.challenge_times_reset_times >= Int(c.W.Vip(c.P.vip), "buy_arena_times")) return Err(t, NoVip);
                int e = Pay(c, Gold, World.At(Ints(c.W.Rules("arena"), "challenge_times_reset_cost"), a.challenge_times_reset_times, 50));
                if (e != OK) return Err(t, e);
                a.times = 0; a.challenge_times_reset_times++;
                return t;
            });
            On<m_arena_battle_record_list_tos>(19006, (c, r) => new m_arena_battle_record_list_toc().With(t => t.battle_records.AddRange(c.Ps.arena_records)));
            On<m_arena_battle_record_tos>(19007, (c, r) =>
            {
                var rec = c.Ps.arena_records.FirstOrDefault(x => x.record_id == r.record_id);
                if (rec == null) return new m_arena_battle_record_toc { result = BadArg };
                return new m_arena_battle_record_toc { battle_record = { c.W.Replays.TryGetValue(rec.record_id, out var b) ? b : Replay(c, rec, rec.record_id) } };
            });
            On<m_arena_change_defender_tos>(19010, (c, r) =>
            {
                var t = new m_arena_change_defender_toc();
                if (r.hero_ids.Any(id => id > 0 && Hero(c, id) == null)) return Err(t, NoHero);
                var a = ArenaState(c, false);
                a.defend_hero_ids.Clear(); a.defend_hero_ids.AddRange(r.hero_ids);
                t.hero_ids.AddRange(r.hero_ids);
                return t;
            });
            On<m_arena_rank_list_tos>(19011, (c, r) => new m_arena_rank_list_toc().With(t => t.rank_players.AddRange(c.W.People().OrderBy(p => p.rank).Take(50)
                .Select(p => new t_arena_rank_player { player_id = p.player_id, nick = p.nick ?? "", avatar = p.avatar, level = p.level, rank = p.rank }))));
            On<m_arena_rank_player_tos>(19012, (c, r) =>
            {
                var p = c.W.Person(r.player_id);
                if (p == null) return new m_arena_rank_player_toc { result = BadArg };
                var ps = c.W.PlayerById(r.player_id);
                if (ps != null) { p.heros.Clear(); p.heros.AddRange(ps.heroes.Take(5).Select(Base)); }
                return new m_arena_rank_player_toc { arena_rank_player = { p } };
            });
        }

        static p_battle_record Replay(Ctx c, t_arena_battle_record rec, int seed)
        {
            var b = new p_battle_record
            {
                record_id = rec.record_id, type = 1, battle_result = rec.battle_result, time = rec.time, seed = seed,
                attacker_id = rec.attacker_id, attacker_nick = rec.attacker_nick, attacker_level = rec.attacker_level, attacker_avatar = rec.attacker_avatar,
                defender_id = rec.defender_id, defender_nick = rec.defender_nick, defender_level = rec.defender_level, defender_avatar = rec.defender_avatar,
            };
            b.attacker_heros.AddRange(LineUp(c, rec.attacker_id)); b.defender_heros.AddRange(LineUp(c, rec.defender_id));
            return b;
        }

        static t_arena_state ArenaState(Ctx c, bool newTargets)
        {
            var a = c.Ps.arena;
            if (a.arena_targets.Count == 0 || newTargets)
            {
                var others = c.W.People().Where(p => p.player_id != c.P.id).OrderBy(p => p.rank).ToList();
                var near = others.Where(p => p.rank < a.rank).Reverse().Take(3).ToList();
                if (newTargets && others.Count > 3) near = others.OrderBy(_ => Rng.Next()).Take(3).OrderBy(p => p.rank).ToList();
                a.arena_targets.Clear();
                a.arena_targets.AddRange((near.Count > 0 ? near : others.Take(3)).OrderBy(p => p.rank));
            }
            return a;
        }

        static void SetRank(Ctx c, int playerId, int rank)
        {
            var ps = c.W.PlayerById(playerId);
            if (ps != null) ps.arena.rank = rank;
            var npc = c.W.Seed.npcs.FirstOrDefault(n => n.player_id == playerId);
            if (npc != null) npc.rank = rank;
        }

        // ---- chat and ranks ----
        static t_chat_player_info ChatInfo(t_arena_target p) => new t_chat_player_info { player_id = p.player_id, level = p.level, nick = p.nick ?? "", avatar = p.avatar, guild_name = p.guild_name ?? "" };

        static bool CanSee(Ctx c, t_chat_msg m)
        {
            if (m.channel == GuildCh) return c.W.GuildOf(m.player_id) == c.W.GuildOf(c.P.id) && c.W.GuildOf(c.P.id) != null;
            if (m.channel == Whisper) return m.player_id == c.P.id || m.type == c.P.id;
            return true;
        }

        // A whisper as its viewer sees it (kept as sender → type = target): the other party's name and face, type 0 from them, 1 to them.
        static t_chat_msg View(Ctx c, t_chat_msg m, int viewer)
        {
            if (m.channel != Whisper) return m;
            var v = Session.Clone(m);
            v.type = 0;
            if (m.player_id != viewer) return v;
            var p = c.W.Person(m.type);
            v.player_id = m.type; v.level = p?.level ?? 1; v.nick = p?.nick ?? ""; v.avatar = p?.avatar ?? 0; v.guild_name = p?.guild_name ?? ""; v.type = 1;
            return v;
        }

        static void Chat()
        {
            On<m_chat_channel_open_tos>(20103, (c, r) =>
            {
                c.S.ChannelsOpen = true;
                var t = new m_chat_channel_open_toc();
                t.msg.AddRange(c.W.Seed.chat.Where(m => m.msg_id > r.msg_id_start && CanSee(c, m) && !c.Ps.blacklist.Contains(m.player_id)).Select(m => View(c, m, c.P.id)));
                t.channel_times.AddRange(ChatTimes(c));
                return t;
            });
            On<m_chat_channel_close_tos>(20104, (c, r) => { c.S.ChannelsOpen = false; return new m_chat_channel_close_toc(); });
            On<m_chat_chat_tos>(20101, (c, r) =>
            {
                var t = new m_chat_chat_toc { channel = r.channel };
                var content = (r.content ?? "").Trim();
                t.channel_times.AddRange(ChatTimes(c));
                var times = t.channel_times.FirstOrDefault(x => x.channel == r.channel);
                var rule = c.W.Rows("chat_channel").FirstOrDefault(x => Int(x, "channel") == r.channel);
                bool whisper = r.channel == Whisper, guild = r.channel == GuildCh;
                var g = c.W.GuildOf(c.P.id);
                if (times == null || content.Length == 0 || content.Length > Int(rule, "word_limit", 100) || (whisper && c.W.Person(r.player_id) == null)) return Err(t, BadArg);
                if (guild && g == null) return Err(t, NoGuild);
                if (whisper && c.W.PlayerById(r.player_id)?.blacklist.Contains(c.P.id) == true) return Err(t, Blocked);
                if (times.times >= Int(rule, "free_times"))
                {
                    int e = Pay(c, Int(rule, "money_type", Gold), Int(rule, "money_price"));
                    if (e != OK) return Err(t, e);
                }
                times.times++;
                var m = new t_chat_msg
                {
                    msg_id = c.W.Seed.chat.Select(x => x.msg_id).DefaultIfEmpty(0).Max() + 1, channel = r.channel, player_id = c.P.id, level = c.P.level,
                    nick = c.P.nick ?? "", avatar = c.P.avatar, guild_name = g?.info.guild_name ?? "", send_time = World.Now, content = content, type = whisper ? r.player_id : 0,
                };
                c.W.Seed.chat.Add(m);
                if (c.W.Seed.chat.Count > 100) c.W.Seed.chat.RemoveAt(0);
                c.After.Add(() =>
                {
                    foreach (var s in c.W.Online(s => !s.P.blacklist.Contains(c.P.id)
                        && (whisper ? s.P.player.id == r.player_id || s == c.S : !guild || (g != null && c.W.GuildOf(s.P.player.id) == g))))
                        if (s.ChannelsOpen) s.Send(ChatRecvMsg, new m_chat_msg_toc { msg = View(c, m, s.P.player.id) }); else s.Send(ChatNewMsgNotice, new m_chat_has_new_toc());
                });
                return t;
            });
            // Asked at the game's start (BaseInitialize), once the client has its config tables: the login notices follow (a system
            // notice is shown only when MyChatManager knows its system_notice row).
            On<m_chat_black_list_get_tos>(20106, (c, r) =>
            {
                if (!c.S.NoticesSent)
                {
                    c.S.NoticesSent = true;
                    c.After.Add(() => { foreach (var n in c.W.Seed.gm_notices) c.Push(ChatGMNotice, n); foreach (var n in c.W.Seed.notices) c.Push(ChatNotice, n); });
                }
                return new m_chat_black_list_get_toc().With(t => t.player_list.AddRange(c.Ps.blacklist.Select(id => c.W.Person(id)).Where(p => p != null).Select(ChatInfo)));
            });
            On<m_chat_black_list_set_tos>(20107, (c, r) =>
            {
                var p = c.W.Person(r.player_id);
                var t = new m_chat_black_list_set_toc { player_id = r.player_id };
                if (p == null || r.player_id == c.P.id) return Err(t, BadArg);
                if (c.Ps.blacklist.Contains(r.player_id)) return Err(t, Done);
                c.Ps.blacklist.Add(r.player_id);
                t.chat_player.Add(ChatInfo(p));
                return t;
            });
            On<m_chat_black_list_cancel_tos>(20108, (c, r) => new m_chat_black_list_cancel_toc { player_id = r.player_id, result = c.Ps.blacklist.Remove(r.player_id) ? OK : BadArg });

            On<m_rank_info_tos>(21001, (c, r) =>
            {
                Func<t_arena_target, int> data = p =>
                {
                    var ps = c.W.PlayerById(p.player_id);
                    switch (r.rank_id)
                    {
                        case 1: return p.succ_times;   // RankType: 1 win streak, 2 battle force, 3 level, 4 heroes' stars
                        case 2: return p.force;
                        case 4: return ps != null ? ps.heroes.Sum(h => h.star) : p.heros.Sum(h => h.star);
                        default: return p.level;
                    }
                };
                var all = c.W.People().OrderByDescending(data).ThenBy(p => p.player_id)
                    .Select((p, i) => new t_rank_info { player_id = p.player_id, nick = p.nick ?? "", avatar = p.avatar, level = p.level, data1 = data(p), rank = i + 1 }).ToList();
                var t = new m_rank_info_toc { rank_id = r.rank_id, player_rank_info = all.FirstOrDefault(x => x.player_id == c.P.id) };
                t.rank_info.AddRange(all.Take(50));
                return t;
            });
        }

        static List<t_chat_channel_times> ChatTimes(Ctx c)
        {
            var l = c.Ps.chat_times;
            foreach (var ch in new[] { World_, GuildCh, Whisper })
                if (!l.Any(x => x.channel == ch)) l.Add(new t_chat_channel_times { channel = ch });
            return l;
        }
    }
}
