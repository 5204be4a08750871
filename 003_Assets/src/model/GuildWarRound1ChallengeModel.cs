/*
 * Starts a guild war round-one challenge battle from the server's reply. On success, Update queues
 * the player change and copies the reply's time and seed onto the guild war manager. It then sets
 * the battle manager's dungeon and battle type and collects the icons, effect ids and scene values
 * needed by the formation's heroes and by the monsters in each stage of the current dungeon.
 * Finally it passes the three lists to EnterBattleScene. A failing result, or a successful one
 * without exactly one player change, shows the server notice instead.
 */
using System;
using System.IO;
using ProtoBuf;
using UnityEngine;
using System.Collections;

namespace model
{
    public class GuildWarRound1ChallengeModel : Model
    {
        private proto.m_guild_war_round1_challenge_toc message;

        public GuildWarRound1ChallengeModel()
        {

        }


        public override bool Update()
        {

            if (this.message.result == 1 && this.message.player_change.Count == 1)
            {
                // SetTime is called before anything else on success, ahead of the player change
                // and the stored time and seed.
                mySingleton<MyGuildWarManage>.Instance.SetTime();
                GetPlayerInfoModel model = new GetPlayerInfoModel();
                model.setData(this.message.player_change[0]);
                mySingleton<MyModelManager>.Instance.AddModel(model, false);

                // The reply's time and seed are stored on the shared manager, so they outlive this
                // model instance.
                mySingleton<MyGuildWarManage>.Instance.time = this.message.time;
                mySingleton<MyGuildWarManage>.Instance.seed = this.message.seed;

                // GetFormation and GetCurrentDungeon below are called after these two assignments;
                // GetFormation receives battleType directly.
                mySingleton<MyBattleManager>.Instance.DungeonId = 777770;
                mySingleton<MyBattleManager>.Instance.battleType = BattleType.GuildWarRound1Challenge;

                ArrayList icon = new ArrayList();
                ArrayList effects = new ArrayList();
                ArrayList scenes = new ArrayList();

                // Formation slots holding 0 or less are skipped; each positive value is looked up
                // as a hero.
                int[] forms = mySingleton<MyHeroManager>.Instance.GetFormation(mySingleton<MyBattleManager>.Instance.battleType);

                for (int i = 0; i < forms.Length; i++)
                {
                    if (forms[i] > 0)
                    {
                        HeroInfo heroinfo = mySingleton<MyHeroManager>.Instance.getHeroInfo(forms[i]);
                        icon.Add(heroinfo.heroConfig.icon);
                        // The literal string "null" marks a hero with no effects. Otherwise the
                        // value is a comma-separated list: "101,0,205" adds 101 and 205 because
                        // zeros are dropped. int.Parse throws FormatException on a non-numeric
                        // item. Hero icons and effects are added without duplicate checks.
                        string effs_str = heroinfo.heroConfig.effect_id;
                        if (effs_str != "null")
                        {
                            string[] effs = effs_str.Split(",".ToCharArray());
                            for (int k = 0; k < effs.Length; k++)
                            {
                                int eff_id = int.Parse(effs[k]);
                                if (eff_id != 0)
                                {
                                    effects.Add(eff_id);
                                }
                            }
                        }
                    }
                }

                // Each positive entry of the dungeon's stages array is read as a battle stage id;
                // zero or negative entries are skipped.
                DungeonInfo info = mySingleton<MyBattleManager>.Instance.GetCurrentDungeon();
                int size1 = info.stages.Length;
                for (int i = 0; i < size1; i++)
                {
                    if (info.stages[i] > 0)
                    {
                        BattleStage battleStage = mySingleton<MyDungeonManager>.Instance.GetBattleStage(info.stages[i]);
                        string[] member = mySingleton<MyDungeonManager>.Instance.GetMonList(battleStage.id);
                        // Scenes are deduplicated, so a scene shared by several stages is added
                        // once.
                        if (!scenes.Contains(battleStage.scene))
                        {
                            scenes.Add(battleStage.scene);
                        }

                        for (int j = 0; j < member.Length; j++)
                        {
                            // Monster ids arrive as strings and are parsed; ids of 0 or less are
                            // skipped, and each positive id must have an entry in
                            // MonsterConfigMap.
                            int monid = int.Parse(member[j]);
                            if (monid > 0)
                            {
                                MonsterConfig MonsterConfig = mySingleton<MyHeroManager>.Instance.MonsterConfigMap[monid];
                                // A monster icon already in the list, including one added for a
                                // hero, is not added again.
                                if (!icon.Contains(MonsterConfig.icon))
                                {
                                    icon.Add(MonsterConfig.icon);
                                }

                                string effs_str = MonsterConfig.effect_id;
                                if (effs_str != "null")
                                {
                                    string[] effs = effs_str.Split(",".ToCharArray());
                                    for (int k = 0; k < effs.Length; k++)
                                    {
                                        int eff_id = int.Parse(effs[k]);
                                        // Monster effects are checked against everything collected
                                        // so far, hero effects included, so each id appears once
                                        // from this loop.
                                        if (!effects.Contains(eff_id) && eff_id != 0)
                                        {
                                            effects.Add(eff_id);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The lists are in insertion order: hero entries first, then monster entries stage
                // by stage.
                mySingleton<MyBattleManager>.Instance.EnterBattleScene(icon, effects, scenes);

            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_round1_challenge_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24003, this.message, 2);
        }

        private int GetRound1CheckNum(int Hurt)
        {
            return this.message.time + mySingleton<PlayerInfo>.Instance.id * 13 + Hurt * 3 ^ this.message.seed + mySingleton<PlayerInfo>.Instance.id * 19 + Hurt * 2;
        }
    }
}
