// Stand-in for the game server: the request table, continued — guilds, robpit and guild war.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using proto;

namespace GameServer
{
    static partial class Handlers
    {
        const int Master = 1;

        static t_guild_info Info(Ctx c, Guild g, int viewer)
        {
            var i = g.info;
            i.member_num = g.members.Count;
            i.guild_pos = g.members.FirstOrDefault(m => m.player_id == viewer)?.guild_pos ?? 0;
            i.master = g.members.FirstOrDefault(m => m.guild_pos == Master)?.nick ?? i.master ?? "";
            return i;
        }

        static t_guild_list_one ListOne(Ctx c, Guild g) => new t_guild_list_one
        {
            guild_id = g.info.guild_id, guild_name = g.info.guild_name ?? "", member_num = g.members.Count, member_max = g.info.member_max,
            create_time = g.info.create_time, icon = g.info.icon, notice = g.info.notice ?? "",
        };

        static void Event(Ctx c, Guild g, string kind, string nick) =>
            g.events.Insert(0, new t_guild_event_one { type = c.W.Rule("guild_event_" + kind, 1), event_time = World.Now, nick = nick ?? "" });

        static t_guild_member_one Member(Ctx c, int playerId, int pos)
        {
            var p = c.W.Person(playerId);
            return new t_guild_member_one { player_id = playerId, nick = p?.nick ?? "", icon = p?.avatar ?? 0, level = p?.level ?? 1, guild_pos = pos, last_login_time = World.Now, msg = "" };
        }

        static void LeaveGuild(Ctx c, Guild g, int playerId)
        {
            var m = g.members.FirstOrDefault(x => x.player_id == playerId);
            g.members.Remove(m);
            if (g.members.Count == 0) c.W.Seed.guilds.Remove(g);
            else if (m?.guild_pos == Master) { g.members[0].guild_pos = Master; g.info.master = g.members[0].nick; }
        }

        // Runs f on the response t and the caller's guild; t gets the "not in a guild" error when there is none.
        static T InGuild<T>(Ctx c, T t, Func<T, Guild, t_guild_member_one, T> f, bool master = false)
        {
            var g = c.W.GuildOf(c.P.id);
            if (g == null) return Err(t, NoGuild);
            var me = g.members.First(m => m.player_id == c.P.id);
            if (master && me.guild_pos != Master) return Err(t, NoRight);
            return f(t, g, me);
        }

        static void Guilds()
        {
            On<m_guild_info_tos>(22001, (c, r) => new m_guild_info_toc().With(t => { var g = c.W.GuildOf(c.P.id); if (g != null) t.guild_info.Add(Info(c, g, c.P.id)); }));
            On<m_guild_create_tos>(22002, (c, r) =>
            {
                var t = new m_guild_create_toc();
                var name = (r.guild_name ?? "").Trim();
                var rules = c.W.Rules("guild");
                if (c.W.GuildOf(c.P.id) != null) return Err(t, AlreadyInGuild);
                if (name.Length == 0) return Err(t, BadArg);
                if (c.W.Seed.guilds.Any(g => g.info.guild_name == name)) return Err(t, NameUsed);
                if (c.P.level < Int(rules, "create_level_limit")) return Err(t, NoLevel);
                int e = Pay(c, Gold, Int(rules, "create_gold", 200));
                if (e != OK) return Err(t, e);
                var ng = new Guild { info = { guild_id = c.W.NextId(), guild_name = name, member_max = Int(rules, "member_max", 30), create_time = World.Now, icon = r.icon, notice = r.notice ?? "", creater = c.P.nick ?? "", master = c.P.nick ?? "", level_limit = 1, auto_deal = 1 } };
                ng.members.Add(Member(c, c.P.id, Master));
                Event(c, ng, "create", c.P.nick);
                c.W.Seed.guilds.Add(ng);
                t.guild_info.Add(Info(c, ng, c.P.id));
                return t;
            });
            On<m_guild_apply_tos>(22003, (c, r) =>
            {
                var t = new m_guild_apply_toc();
                var g = c.W.Seed.guilds.FirstOrDefault(x => x.info.guild_id == r.guild_id);
                if (g == null) return Err(t, NoGuild);
                if (c.W.GuildOf(c.P.id) != null) return Err(t, AlreadyInGuild);
                if (c.P.level < g.info.level_limit) return Err(t, NoLevel);
                if (g.members.Count >= g.info.member_max) return Err(t, GuildFull);
                if (g.info.auto_deal == 1)
                {
                    g.members.Add(Member(c, c.P.id, c.W.Rule("guild_pos_member", 3)));
                    Event(c, g, "join", c.P.nick);
                    t.guild_info.Add(Info(c, g, c.P.id));
                    return Err(t, 3);
                }
                if (!g.applies.Any(a => a.player_id == c.P.id))
                    g.applies.Add(new t_guild_apply_list_one { player_id = c.P.id, nick = c.P.nick ?? "", icon = c.P.avatar, level = c.P.level, apply_time = World.Now });
                var masterId = g.members.FirstOrDefault(m => m.guild_pos == Master)?.player_id ?? 0;
                c.After.Add(() => c.W.Push(masterId, GuildHasApply, new m_guild_has_apply_toc()));
                return t;
            });
            On<m_guild_apply_list_tos>(22005, (c, r) => InGuild(c, new m_guild_apply_list_toc(), (t, g, me) => t.With(x => x.apply_list.AddRange(g.applies))));
            On<m_guild_deal_apply_tos>(22006, (c, r) => InGuild(c, new m_guild_deal_apply_toc(), (t, g, me) =>
            {
                var a = g.applies.FirstOrDefault(x => x.player_id == r.player_id);
                if (a == null) return Err(t, BadArg);
                g.applies.Remove(a);
                if (r.deal_res != 0) return t; // the client's deal_res: 0 agree, 1 refuse
                if (c.W.GuildOf(r.player_id) != null) return Err(t, AlreadyInGuild);
                if (g.members.Count >= g.info.member_max) return Err(t, GuildFull);
                g.members.Add(Member(c, r.player_id, c.W.Rule("guild_pos_member", 3)));
                Event(c, g, "join", a.nick);
                c.After.Add(() => c.W.Push(r.player_id, GuildApplySucc, new m_guild_apply_succ_toc { guild_id = g.info.guild_id, guild_name = g.info.guild_name ?? "" }));
                return t;
            }, true));
            On<m_guild_kick_tos>(22008, (c, r) => InGuild(c, new m_guild_kick_toc { player_id = r.player_id }, (t, g, me) =>
            {
                var m = g.members.FirstOrDefault(x => x.player_id == r.player_id);
                if (m == null || m == me) return Err(t, BadArg);
                g.members.Remove(m);
                Event(c, g, "kick", m.nick);
                c.After.Add(() => c.W.Push(r.player_id, GuildBeKick, new m_guild_be_kick_toc()));
                SendMail(c, r.player_id, c.W.Seed.kick_mail);
                return t;
            }, true));
            On<m_guild_disband_tos>(22010, (c, r) => InGuild(c, new m_guild_disband_toc(), (t, g, me) =>
            {
                c.W.Seed.guilds.Remove(g);
                foreach (var m in g.members.Where(m => m != me).ToList())
                {
                    c.After.Add(() => c.W.Push(m.player_id, GuildBeDisband, new m_guild_be_disband_toc()));
                    SendMail(c, m.player_id, c.W.Seed.kick_mail);
                }
                return t;
            }, true));
            On<m_guild_leave_tos>(22012, (c, r) => InGuild(c, new m_guild_leave_toc(), (t, g, me) =>
            {
                LeaveGuild(c, g, c.P.id);
                Event(c, g, "leave", c.P.nick);
                return t;
            }));
            On<m_guild_change_notice_tos>(22013, (c, r) => InGuild(c, new m_guild_change_notice_toc(), (t, g, me) =>
                t.With(x => x.guild_info.Add(Info(c, g.With(y => y.info.notice = r.notice ?? ""), c.P.id))), true));
            On<m_guild_list_tos>(22014, (c, r) => new m_guild_list_toc().With(t => t.guild_list.AddRange(c.W.Seed.guilds.Select(g => ListOne(c, g)))));
            On<m_guild_search_tos>(22015, (c, r) =>
            {
                var s = (r.search_str ?? "").Trim();
                return new m_guild_search_toc { search_str = r.search_str ?? "" }.With(t => t.guild_list.AddRange(c.W.Seed.guilds
                    .Where(g => s.Length > 0 && ((g.info.guild_name ?? "").Contains(s) || g.info.guild_id.ToString() == s)).Select(g => ListOne(c, g))));
            });
            On<m_guild_member_list_tos>(22016, (c, r) => InGuild(c, new m_guild_member_list_toc(), (t, g, me) => t.With(x => x.member_list.AddRange(g.members.Select(m =>
            {
                var p = c.W.PlayerById(m.player_id)?.player;
                if (p != null) { m.nick = p.nick ?? ""; m.level = p.level; m.icon = p.avatar; }
                return m;
            })))));
            On<m_guild_event_list_tos>(22017, (c, r) => InGuild(c, new m_guild_event_list_toc(), (t, g, me) => t.With(x => x.event_list.AddRange(g.events))));
            On<m_guild_change_auto_deal_tos>(22018, (c, r) => InGuild(c, new m_guild_change_auto_deal_toc(), (t, g, me) =>
                t.With(x => x.guild_info.Add(Info(c, g.With(y => y.info.auto_deal = r.auto_deal), c.P.id))), true));
            On<m_guild_change_level_limit_tos>(22019, (c, r) => InGuild(c, new m_guild_change_level_limit_toc(), (t, g, me) =>
                t.With(x => x.guild_info.Add(Info(c, g.With(y => y.info.level_limit = r.level_limit), c.P.id))), true));
            On<m_guild_change_icon_tos>(22024, (c, r) => InGuild(c, new m_guild_change_icon_toc(), (t, g, me) =>
                t.With(x => x.guild_info.Add(Info(c, g.With(y => y.info.icon = r.icon), c.P.id))), true));
            On<m_guild_sign_tos>(22020, (c, r) => InGuild(c, new m_guild_sign_toc(), (t, g, me) =>
            {
                if (Today(c.Ps.guild_sign_time)) return Err(t, Done);
                c.Ps.guild_sign_time = World.Now;
                Give(c, c.W.Row("guild_sign", "level", c.P.level));
                return t;
            }));
            On<m_guild_sign_state_tos>(22023, (c, r) => new m_guild_sign_state_toc { sign_state = Today(c.Ps.guild_sign_time) ? 1 : 0 });
            On<m_guild_change_player_msg_tos>(22021, (c, r) => InGuild(c, new m_guild_change_player_msg_toc(), (t, g, me) =>
                t.With(x => x.member_info.Add(me.With(m => m.msg = r.msg ?? "")))));
            On<m_guild_change_master_tos>(22022, (c, r) => InGuild(c, new m_guild_change_master_toc(), (t, g, me) =>
            {
                var m = g.members.FirstOrDefault(x => x.player_id == r.player_id);
                if (m == null || m == me) return Err(t, BadArg);
                me.guild_pos = m.guild_pos; m.guild_pos = Master;
                Event(c, g, "master", m.nick);
                t.guild_info.Add(Info(c, g, c.P.id));
                return t;
            }, true));
        }

        // ---- robpit: every tree has pits 1..robpit_pits; the seed's pits are the occupied ones ----
        static t_robpit_pit_state Pit(Ctx c, int tree, int pit) =>
            c.W.Seed.pits.FirstOrDefault(p => p.tree_id == tree && p.pit_id == pit && p.player_id != 0) ?? new t_robpit_pit_state { tree_id = tree, pit_id = pit, nick = "" };

        static IEnumerable<int> Pits(Ctx c, int tree) => c.W.Rows("robpit_awards").Where(x => Int(x, "tree_id") == tree).Select(x => Int(x, "pit_id")).DefaultIfEmpty(0).Where(x => x > 0);

        static t_robpit_pit_state MyPit(Ctx c) => c.W.Seed.pits.FirstOrDefault(p => p.player_id == c.P.id);

        static void Occupy(Ctx c, int tree, int pit, IEnumerable<int> heroIds)
        {
            c.W.Seed.pits.RemoveAll(p => (p.tree_id == tree && p.pit_id == pit) || p.player_id == c.P.id);
            var s = new t_robpit_pit_state { tree_id = tree, pit_id = pit, player_id = c.P.id, avatar = c.P.avatar, nick = c.P.nick ?? "", level = c.P.level, award_level = 1, rob_time = World.Now };
            s.hero_list.AddRange(heroIds.Select(id => Hero(c, id)).Where(h => h != null).Select(Base));
            c.W.Seed.pits.Add(s);
        }

        static void Robpit()
        {
            On<m_robpit_pit_list_tos>(23001, (c, r) => new m_robpit_pit_list_toc { tree_id = r.tree_id, reset_time = World.Now + Int(c.W.Rules("robpit"), "max_time", 480) * 60 }
                .With(t => t.pit_state_list.AddRange(Pits(c, r.tree_id).Select(i => Pit(c, r.tree_id, i)))));
            On<m_robpit_info_tos>(23002, (c, r) => new m_robpit_info_toc { pit_state_list = { Pit(c, r.tree_id, r.pit_id) } });
            On<m_robpit_my_pit_tos>(23003, (c, r) => new m_robpit_my_pit_toc().With(t => { var p = MyPit(c); if (p != null) t.pit_state_list.Add(p); }));
            On<m_robpit_occupy_tos>(23004, (c, r) =>
            {
                var t = new m_robpit_occupy_toc { tree_id = r.tree_id, pit_id = r.pit_id };
                if (!Pits(c, r.tree_id).Contains(r.pit_id) || Pit(c, r.tree_id, r.pit_id).player_id != 0 || r.hero_ids.Count(id => id > 0) == 0) return Err(t, BadArg);
                if (c.P.level < Int(c.W.Rules("robpit"), "level")) return Err(t, NoLevel);
                Occupy(c, r.tree_id, r.pit_id, r.hero_ids);
                t.pit_state_list.Add(Pit(c, r.tree_id, r.pit_id));
                return t;
            });
            On<m_robpit_challenge_tos>(23005, (c, r) =>
            {
                var t = new m_robpit_challenge_toc { tree_id = r.tree_id, pit_id = r.pit_id, challenge_time = World.Now, seed = Rng.Next(1, 100000) };
                var p = Pit(c, r.tree_id, r.pit_id);
                if (p.player_id == 0 || p.player_id == c.P.id) return Err(t, BadArg);
                if (c.P.level < Int(c.W.Rules("robpit"), "level")) return Err(t, NoLevel);
                if (p.rob_time + Int(c.W.Rules("robpit"), "challenge_cd") > World.Now) return Err(t, Cooldown);
                c.Ps.pending_tree = r.tree_id; c.Ps.pending_pit = r.pit_id;
                c.Ps.pending_heroes = r.hero_ids.ToList();
                t.hero_ids.AddRange(r.hero_ids);
                var ps = c.W.PlayerById(p.player_id);
                t.target_heros.AddRange(p.hero_list.Select(b => ps?.heroes.FirstOrDefault(h => h.id == b.hero_id) ?? NewHero(c, b.hero_tid, b.hero_id, b.level)).Where(h => h != null));
                return t;
            });
            On<m_robpit_challenge_result_tos>(23006, (c, r) =>
            {
                var t = new m_robpit_challenge_result_toc { battle_result = r.battle_result };
                if (c.Ps.pending_pit == 0) return Err(t, BadArg);
                var p = Pit(c, c.Ps.pending_tree, c.Ps.pending_pit);
                p.fight_times++;
                if (r.battle_result == 1) Occupy(c, c.Ps.pending_tree, c.Ps.pending_pit, c.Ps.pending_heroes);
                t.pit_state_list.Add(Pit(c, c.Ps.pending_tree, c.Ps.pending_pit));
                c.Ps.pending_pit = 0;
                return t;
            });
            On<m_robpit_change_defenders_tos>(23007, (c, r) =>
            {
                var p = MyPit(c);
                if (p == null) return new m_robpit_change_defenders_toc { result = BadArg };
                p.hero_list.Clear();
                p.hero_list.AddRange(r.hero_ids.Select(id => Hero(c, id)).Where(h => h != null).Select(Base));
                return new m_robpit_change_defenders_toc().With(t => t.hero_ids.AddRange(r.hero_ids));
            });
            On<m_robpit_giveup_tos>(23008, (c, r) => new m_robpit_giveup_toc { result = c.W.Seed.pits.RemoveAll(p => p.player_id == c.P.id) > 0 ? OK : BadArg });
        }

        // ---- guild war: one war, shared by everyone; the caller's guild is "my guild" ----
        static t_guild_war_detail_info_one Defend(Ctx c, int id) => c.W.Seed.guild_war.defends.FirstOrDefault(d => d.defend_id == id);

        static t_guild_war_defender Defender(Ctx c, int playerId, int pos)
        {
            var p = c.W.Person(playerId);
            var heroes = LineUp(c, playerId);
            var d = new t_guild_war_defender { pos = pos, player_id = playerId, nick = p?.nick ?? "", level = p?.level ?? 1, avatar = p?.avatar ?? 0, battle_force1 = heroes.Sum(h => h.battle_force) };
            d.hero_list1.AddRange(heroes.Select(Base));
            return d;
        }

        static void GuildWars()
        {
            Func<Ctx, GuildWar> gw = c => c.W.Seed.guild_war;
            On<m_guild_war_get_state_tos>(24001, (c, r) => new m_guild_war_get_state_toc { in_war = gw(c).in_war }.With(t => t.stage_id_list.AddRange(gw(c).stage_id_list)));
            On<m_guild_war_round1_player_state_tos>(24002, (c, r) => new m_guild_war_round1_player_state_toc { state = { War1(c) } });
            On<m_guild_war_round1_challenge_tos>(24003, (c, r) =>
            {
                var t = new m_guild_war_round1_challenge_toc { time = World.Now, seed = Rng.Next(1, 100000) };
                var rules = c.W.Rules("guild_war");
                if (c.W.GuildOf(c.P.id) == null) return Err(t, NoGuild);
                if (War1(c).rest_times <= 0) return Err(t, NoTimes);
                if (War1(c).last_challenge_time + Int(rules, "round1_cd") > World.Now) return Err(t, Cooldown);
                if (c.P.energy < Int(rules, "round1_power")) return Err(t, NoEnergy);
                c.P.energy -= Int(rules, "round1_power");
                return t;
            });
            On<m_guild_war_round1_challenge_result_tos>(24004, (c, r) =>
            {
                var s = War1(c);
                var t = new m_guild_war_round1_challenge_result_toc { battle_hurt = r.battle_hurt, state = { s } };
                if (s.rest_times <= 0) return Err(t, NoTimes);
                s.rest_times--; s.hurt += r.battle_hurt; s.last_challenge_time = World.Now;
                var g = c.W.GuildOf(c.P.id);
                var row = gw(c).hurt_list.FirstOrDefault(h => h.guild_id == g?.info.guild_id);
                if (g != null && row == null) gw(c).hurt_list.Add(row = new t_guild_war_round1_guild_hurt { guild_id = g.info.guild_id, icon = g.info.icon, guild_name = g.info.guild_name ?? "", master_name = g.info.master ?? "" });
                if (row != null) row.hurt += r.battle_hurt;
                t.coin = c.W.Rule("war1_coin", 100);
                c.P.coin += t.coin;
                return t;
            });
            On<m_guild_war_round1_hurt_list_tos>(24005, (c, r) =>
            {
                var list = gw(c).hurt_list.OrderByDescending(h => h.hurt).ToList();
                for (int i = 0; i < list.Count; i++) list[i].rank = i + 1;
                var mine = list.FirstOrDefault(h => h.guild_id == c.W.GuildOf(c.P.id)?.info.guild_id);
                return new m_guild_war_round1_hurt_list_toc { rank = mine?.rank ?? 0 }.With(t => t.guild_hurt_list.AddRange(list));
            });
            On<m_guild_war_agenda_info_tos>(24006, (c, r) => new m_guild_war_agenda_info_toc().With(t => t.agenda_list.AddRange(gw(c).agenda)));
            On<m_guild_war_basic_info_tos>(24007, (c, r) => new m_guild_war_basic_info_toc().With(t => t.basic_info_list.AddRange(gw(c).defends
                .Select(d => new t_guild_war_basic_info_one { defend_id = d.defend_id, buff_id = d.buff_id, max_player = d.max_player, buff_id2 = d.buff_id2 }))));
            On<m_guild_war_detail_info_tos>(24008, (c, r) => Defend(c, r.defend_id) is var d && d != null
                ? new m_guild_war_detail_info_toc { basic_info_list = { d } } : new m_guild_war_detail_info_toc { result = BadArg });
            On<m_guild_war_member_list_tos>(24009, (c, r) => InGuild(c, new m_guild_war_member_list_toc(), (t, g, me) => t.With(x => x.member_list.AddRange(g.members
                .Select(m => new t_guild_war_member_one { player_id = m.player_id, nick = m.nick ?? "", avatar = m.icon, level = m.level, battle_force = LineUp(c, m.player_id).Sum(h => h.battle_force) })))));
            On<m_guild_war_set_defender_tos>(24010, (c, r) => InGuild(c, new m_guild_war_set_defender_toc { defend_id = r.defend_id, pos = r.pos, player_id = r.player_id }, (t, g, me) =>
            {
                var d = Defend(c, r.defend_id);
                if (d == null || !g.members.Any(m => m.player_id == r.player_id)) return Err(t, BadArg);
                if (d.defender_list.Count(x => x.pos != r.pos) >= d.max_player && d.max_player > 0) return Err(t, NoTimes);
                d.defender_list.RemoveAll(x => x.pos == r.pos || x.player_id == r.player_id);
                d.defender_list.Add(Defender(c, r.player_id, r.pos));
                return t;
            }, true));
            On<m_guild_war_kick_tos>(24011, (c, r) => InGuild(c, new m_guild_war_kick_toc { defend_id = r.defend_id, pos = r.pos, player_id = r.player_id }, (t, g, me) =>
                t.With(x => x.result = Defend(c, r.defend_id)?.defender_list.RemoveAll(d => d.pos == r.pos) > 0 ? OK : BadArg), true));
            On<m_guild_war_defender_limit_tos>(24012, (c, r) => InGuild(c, new m_guild_war_defender_limit_toc { defend_id = r.defend_id, max_player = r.max_player }, (t, g, me) =>
                t.With(x => x.result = Defend(c, r.defend_id)?.With(d => d.max_player = r.max_player) != null ? OK : BadArg), true));
            On<m_guild_war_set_buff_tos>(24013, (c, r) =>
            {
                var d = Defend(c, r.defend_id);
                var t = new m_guild_war_set_buff_toc { defend_id = r.defend_id, buff_id = r.buff_id, buff_id2 = d?.buff_id2 ?? 0 };
                if (d == null) return Err(t, BadArg);
                int e = Pay(c, Gold, Int(c.W.Row("guild_war_buff", "id", r.buff_id), "gold"));
                if (e != OK) return Err(t, e);
                d.buff_id = r.buff_id;
                return t;
            });
            // a member posts himself at a free place of the house with his line-up (the change-hero request keeps his place)
            On<m_guild_war_defend_tos>(24014, (c, r) => InGuild(c, new m_guild_war_defend_toc { defend_id = r.defend_id, pos = r.pos }, (t, g, me) =>
            {
                var d = Defend(c, r.defend_id);
                if (d != null && !d.defender_list.Any(x => x.pos == r.pos) && (d.max_player == 0 || d.defender_list.Count(x => x.player_id != c.P.id) < d.max_player))
                {
                    d.defender_list.RemoveAll(x => x.player_id == c.P.id);
                    d.defender_list.Add(Defender(c, c.P.id, r.pos));
                }
                return DefendHeroes(c, r.defend_id, r.pos, r.hero_ids1, r.hero_ids2, t, x => x.hero_ids1, x => x.hero_ids2);
            }));
            On<m_guild_war_defend_change_hero_tos>(24015, (c, r) => DefendHeroes(c, r.defend_id, r.pos, r.hero_ids1, r.hero_ids2, new m_guild_war_defend_change_hero_toc { defend_id = r.defend_id, pos = r.pos },
                t => t.hero_ids1, t => t.hero_ids2));
            On<m_guild_war_defender_level_limit_tos>(24016, (c, r) =>
            {
                var l = gw(c).level_limits.FirstOrDefault(x => x.defend_type == r.defend_type);
                if (l == null) gw(c).level_limits.Add(l = new t_guild_war_defender_level_limit_one { defend_type = r.defend_type });
                l.level = r.level;
                return new m_guild_war_defender_level_limit_toc { defend_type = r.defend_type, level = r.level };
            });
            On<m_guild_war_defender_level_limit_list_tos>(24017, (c, r) => new m_guild_war_defender_level_limit_list_toc().With(t => t.limit_list.AddRange(gw(c).level_limits)));
            On<m_guild_war_guess_tos>(24018, (c, r) =>
            {
                var t = new m_guild_war_guess_toc { guild_id = r.guild_id, type = r.type };
                if (c.Ps.guesses.Count > 0) return Err(t, Done);
                if (!gw(c).agenda.Any(a => a.guild_id == r.guild_id)) return Err(t, BadArg);
                var rules = c.W.Rules("guild_war");
                int e = r.type == 1 ? Pay(c, Coin, World.At(Ints(rules, "guess_coin"), 0, 10000)) : Pay(c, Gold, World.At(Ints(rules, "guess_gold"), 0, 20));
                if (e != OK) return Err(t, e);
                c.Ps.guesses.Add(new t_guild_war_guess_one { guild_id = r.guild_id, type = r.type });
                return t;
            });
            On<m_guild_war_guess_list_tos>(24029, (c, r) => new m_guild_war_guess_list_toc().With(t => t.guess_list.AddRange(c.Ps.guesses)));
            On<m_guild_war_round2_war_basic_info_tos>(24019, (c, r) => new m_guild_war_round2_war_basic_info_toc { score_my_guild = gw(c).score_my_guild, score_target_guild = gw(c).score_target_guild }
                .With(t => t.defend_info_list.AddRange(gw(c).round2.GroupBy(d => d.defend_id).Select(g => new t_guild_war_round2_defend_basic_info_one
                {
                    defend_id = g.Key, defender_num_rest = g.Sum(d => d.defender_num_rest), forbid_attack = g.First().forbid_attack, can_attack = g.First().can_attack, @break = g.First().@break,
                }))));
            On<m_guild_war_round2_war_detail_info_tos>(24020, (c, r) => new m_guild_war_round2_war_detail_info_toc().With(t => t.defend_info.AddRange(gw(c).round2.Where(d => d.defend_id == r.defend_id))));
            On<m_guild_war_forbid_attack_tos>(24021, (c, r) => InGuild(c, new m_guild_war_forbid_attack_toc { defend_id = r.defend_id, forbid_attack = r.forbid_attack }, (t, g, me) =>
            {
                foreach (var d in gw(c).round2.Where(d => d.defend_id == r.defend_id)) d.forbid_attack = r.forbid_attack;
                return t;
            }, true));
            On<m_guild_war_round2_challenge_tos>(24022, (c, r) =>
            {
                var t = new m_guild_war_round2_challenge_toc { defend_id = r.defend_id, pos = r.pos, time = World.Now, seed = Rng.Next(1, 100000) };
                var d = gw(c).round2.FirstOrDefault(x => x.defend_id == r.defend_id && x.pos == r.pos);
                if (d == null) return Err(t, BadArg);
                if (d.can_attack == 0 || d.forbid_attack == 1 || d.defender_num_rest <= 0) return Err(t, NoRight);
                t.hero_ids.AddRange(r.hero_ids);
                t.defender_hero_list.AddRange(gw(c).defender_heroes);
                t.buff_state.AddRange(gw(c).attacker_buffs);
                t.buff_id = Defend(c, r.defend_id)?.buff_id ?? 0; t.buff_id2 = Defend(c, r.defend_id)?.buff_id2 ?? 0;
                t.buff_id_attack = gw(c).attacker_buffs.FirstOrDefault()?.buff_id ?? 0;
                return t;
            });
            On<m_guild_war_round2_challenge_result_tos>(24023, (c, r) =>
            {
                var t = new m_guild_war_round2_challenge_result_toc { defend_id = r.defend_id, pos = r.pos, battle_result = r.battle_result };
                var d = gw(c).round2.FirstOrDefault(x => x.defend_id == r.defend_id && x.pos == r.pos);
                if (d == null) return Err(t, BadArg);
                d.attack_times++; d.total_attack_times++;
                if (r.battle_result == 1) { d.defender_num_rest = Math.Max(0, d.defender_num_rest - 1); gw(c).score_my_guild += c.W.Rule("war2_score", 10); }
                else { d.attack_fail_times++; d.total_attack_fail_times++; }
                return t;
            });
            On<m_guild_war_break_tos>(24030, (c, r) =>
            {
                var ds = gw(c).round2.Where(d => d.defend_id == r.defend_id).ToList();
                if (ds.Count == 0) return new m_guild_war_break_toc { defend_id = r.defend_id, result = BadArg };
                if (ds.Any(d => d.defender_num_rest > 0)) return new m_guild_war_break_toc { defend_id = r.defend_id, result = NoRight };
                foreach (var d in ds) d.@break = 1;
                return new m_guild_war_break_toc { defend_id = r.defend_id };
            });
            On<m_guild_war_rank_tos>(24024, (c, r) => new m_guild_war_rank_toc().With(t => t.rank_list.AddRange(gw(c).rank)));
            On<m_guild_war_award_list_tos>(24025, (c, r) => new m_guild_war_award_list_toc().With(t => t.award_list.AddRange(gw(c).awards)));
            On<m_guild_war_member_contribution_list_tos>(24026, (c, r) => InGuild(c, new m_guild_war_member_contribution_list_toc(), (t, g, me) => t
                .With(x => x.member_list.AddRange(g.members.Select(m => new t_guild_war_member_contribution_one
                { player_id = m.player_id, nick = m.nick ?? "", level = m.level, avatar = m.icon, score = c.W.PlayerById(m.player_id)?.war1.hurt ?? m.level * 10 })))));
            On<m_guild_war_assign_award_tos>(24027, (c, r) => InGuild(c, new m_guild_war_assign_award_toc { player_id = r.player_id, award_id = r.award_id }, (t, g, me) =>
            {
                var a = gw(c).awards.FirstOrDefault(x => x.award_id == r.award_id);
                if (a == null || !g.members.Any(m => m.player_id == r.player_id)) return Err(t, BadArg);
                gw(c).awards.Remove(a);
                SendMail(c, r.player_id, new[] { new t_mail_one { from = g.info.guild_name ?? "", title = "guild war", content = "", expire_time = World.Now + 7 * 86400, mail_goods = { new t_mail_goods_one { goods_tid = a.goods_tid, goods_num = a.goods_num } } } });
                return t;
            }, true));
            On<m_guild_war_my_hero_attr_tos>(24028, (c, r) => new m_guild_war_my_hero_attr_toc().With(t => t.hero_attr_list.AddRange(c.Ps.heroes.Select(h => new p_hero_attr { hero_id = h.id, hp = h.hp, energy = h.energy }))));
            On<m_guild_war_attacker_buff_state_tos>(24031, (c, r) => new m_guild_war_attacker_buff_state_toc().With(t => t.buff_state.AddRange(gw(c).attacker_buffs)));
            On<m_guild_war_attacker_buff_buy_tos>(24032, (c, r) =>
            {
                var t = new m_guild_war_attacker_buff_buy_toc();
                int e = Pay(c, Gold, Int(c.W.Row("guild_war_buff", "id", r.buff_id), "gold", 20));
                if (e == OK)
                {
                    // one attack buff at a time, as the client shows it
                    var b = gw(c).attacker_buffs.FirstOrDefault();
                    if (b == null) gw(c).attacker_buffs.Add(b = new t_guild_war_attacker_buff_state());
                    b.buff_id = r.buff_id;
                    b.rest_time = c.W.Rule("war_attack_buff_time", 3600);
                }
                t.buff_state.AddRange(gw(c).attacker_buffs);
                return e == OK ? t : Err(t, e);
            });
        }

        static t_guild_war_round1_player_state War1(Ctx c)
        {
            var s = c.Ps.war1;
            if (!Today(s.last_challenge_time)) s.rest_times = c.W.Rule("war1_times", 3);
            return s;
        }

        static T DefendHeroes<T>(Ctx c, int defendId, int pos, List<int> ids1, List<int> ids2, T t, Func<T, List<int>> out1, Func<T, List<int>> out2)
        {
            var d = Defend(c, defendId)?.defender_list.FirstOrDefault(x => x.pos == pos);
            if (d == null || d.player_id != c.P.id || ids1.Concat(ids2).Any(id => id > 0 && Hero(c, id) == null)) return Err(t, BadArg);
            d.hero_list1.Clear(); d.hero_list1.AddRange(ids1.Select(id => Hero(c, id)).Where(h => h != null).Select(Base));
            d.hero_list2.Clear(); d.hero_list2.AddRange(ids2.Select(id => Hero(c, id)).Where(h => h != null).Select(Base));
            d.battle_force1 = ids1.Select(id => Hero(c, id)?.battle_force ?? 0).Sum(); d.battle_force2 = ids2.Select(id => Hero(c, id)?.battle_force ?? 0).Sum();
            out1(t).AddRange(ids1); out2(t).AddRange(ids2);
            return t;
        }
    }
}
