/*
 * Replays a stored arena battle. setData deserializes the reply; on success, Update loads the
 * first record's seed, event timeline, skill list and both hero lineups into the battle manager,
 * then enters the battle scene. The asset lists passed to EnterBattleScene come from hero configs:
 * icons go into head, nonzero effect ids into skill, and the first stage's scene into bg. A
 * non-success result shows the server notice text instead.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;

namespace model
{
    public class ArenaBattleRecordModel : Model
    {
        private m_arena_battle_record_toc message;
        public ArenaBattleRecordModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_battle_record_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19007, message, 2);
        }
        public override bool Update()
        {
            // Result 1 is treated as success; any other value is looked up as a server notice.
            if (message.result == 1)
            {
                // Only the first record is used, and a successful reply with an empty record list
                // does nothing.
                if (message.battle_record.Count > 0)
                {
                    mySingleton<MyBattleManager>.Instance.battleType = BattleType.ArenaRecord;
                    p_battle_record battleRecord = message.battle_record[0];
                    mySingleton<MyBattleManager>.Instance.RandomSeed = battleRecord.seed;
                    // The battle manager and the shared MyRandom source both get the recorded
                    // seed.
                    MyRandom.SetSeed(battleRecord.seed);
                    mySingleton<MyBattleManager>.Instance.SetRecordTimer(battleRecord.event_list);
                    mySingleton<MyBattleManager>.Instance.SetRecordInfos(battleRecord.skill_list);
                    mySingleton<MyBattleManager>.Instance.ArenaRecordList = battleRecord.attacker_heros;
                    mySingleton<MyBattleManager>.Instance.ArenaList = battleRecord.defender_heros;
                    // AttOrDef is 1 when the local player's id matches the record's attacker_id,
                    // and 2 in every other case.
                    if (mySingleton<PlayerInfo>.Instance.id == battleRecord.attacker_id)
                    {
                        mySingleton<MyBattleManager>.Instance.AttOrDef = 1;
                    }
                    else
                    {
                        mySingleton<MyBattleManager>.Instance.AttOrDef = 2;
                    }

                    // head collects hero icons, skill collects effect ids and bg collects the
                    // stage scene, all for EnterBattleScene below.
                    System.Collections.ArrayList head = new System.Collections.ArrayList();
                    System.Collections.ArrayList skill = new System.Collections.ArrayList();
                    System.Collections.ArrayList bg = new System.Collections.ArrayList();
                    List<p_hero> heros = mySingleton<MyBattleManager>.Instance.ArenaRecordList;
                    for (int i = 0; i < heros.Count; i++)
                    {
                        int hero_tid = heros[i].hero_tid;
                        HeroConfig heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero_tid);
                        head.Add(heroConfig.icon);
                        string effect_id = heroConfig.effect_id;
                        // The literal string "null" means the hero has no effects. Otherwise
                        // effect_id is a comma-separated list: "12,0,15" adds 12 and 15, and the 0
                        // is skipped. int.Parse throws on any entry that is not a number. Attacker
                        // entries are added without a Contains check.
                        if(effect_id != "null")
                        {
                            string[] effect_ids = effect_id.Split(",".ToCharArray());

                            for (int j = 0; j < effect_ids.Length; j++)
                            {
                                int effectId = int.Parse(effect_ids[j]);
                                if (effectId != 0)
                                {
                                    skill.Add(effectId);
                                }

                            }
                        }
                        
                    }
                    // DungeonId is assigned a fixed value just before GetCurrentDungeon is called.
                    // The first stage of the returned dungeon supplies the single background
                    // scene.
                    mySingleton<MyBattleManager>.Instance.DungeonId = 888888;
                    heros = mySingleton<MyBattleManager>.Instance.ArenaList;
                    DungeonInfo dungeon = mySingleton<MyBattleManager>.Instance.GetCurrentDungeon();
                    BattleStage _stage = mySingleton<MyDungeonManager>.Instance.GetBattleStage(dungeon.stages[0]);
                    bg.Add(_stage.scene);
                    for (int i = 0; i < heros.Count; i++)
                    {
                        int hero_tid = heros[i].hero_tid;
                        HeroConfig heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero_tid);
                        // Defender icons and effect ids are added only if not already present. For
                        // example, attacker effects "3,4" and defender effects "4,5" give skill
                        // [3,4,5].
                        if (!head.Contains(heroConfig.icon))
                        {
                            head.Add(heroConfig.icon);
                        }
                        string effect_id = heroConfig.effect_id;
                        if (effect_id != "null")
                        {
                            string[] effect_ids = effect_id.Split(",".ToCharArray());

                            for (int j = 0; j < effect_ids.Length; j++)
                            {
                                int effectId = int.Parse(effect_ids[j]);
                                if (!skill.Contains(effectId) && effectId != 0)
                                {
                                    skill.Add(effectId);
                                }

                            }
                        }
                    }
                    // By this point the battle type, seed, timeline, skills and both lineups are
                    // all stored in the manager.
                    mySingleton<MyBattleManager>.Instance.EnterBattleScene(head, skill, bg);
                }
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
            return false;
        }
    }
}
