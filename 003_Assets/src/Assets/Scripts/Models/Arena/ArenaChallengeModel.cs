/*
 * Handles the arena challenge reply. setData deserializes it, derives ArenaNum from the seed,
 * timestamp and player id, and requests fresh arena info. On result 1, Update stores the opponent
 * heroes and seed in the battle manager and enters the battle scene. Preload lists come first from
 * the player's arena challenge formation, then from the opponent heroes, whose entries are added
 * only if new. Other results show the server notice.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
	public class ArenaChallengeModel : Model
	{
        private m_arena_challenge_toc message;
        public ArenaChallengeModel()
		{
		}
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_challenge_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19002, message, 2);
            // C# gives + and * higher precedence than ^, so this computes (seed + id) XOR
            // (timestamp + id * 2). For example, seed 5, id 3 and timestamp 10 give 8 ^ 16 = 24.
            mySingleton<MyBattleManager>.Instance.ArenaNum = message.seed + mySingleton<PlayerInfo>.Instance.id ^ message.timestamp + mySingleton<PlayerInfo>.Instance.id * 2;
            // The arena info request is sent from setData whatever the result value is.
            mySingleton<MyNetManager>.Instance.arenaController.GetArenaInfo();
        }
		public override bool Update()
		{
            if (message.result == 1)
            {
                mySingleton<MyBattleManager>.Instance.battleType = BattleType.ArenaChallenge;
                mySingleton<MyBattleManager>.Instance.ArenaList = message.heros;
                mySingleton<MyBattleManager>.Instance.RandomSeed = message.seed;
                MyRandom.SetSeed(message.seed);
                System.Collections.ArrayList head = new System.Collections.ArrayList();
                System.Collections.ArrayList skill = new System.Collections.ArrayList();
                System.Collections.ArrayList bg = new System.Collections.ArrayList();
                // battleType is set above before this line, because the formation is looked up by
                // battle type.
                int[] _heroList = mySingleton<MyHeroManager>.Instance.GetFormation(mySingleton<MyBattleManager>.Instance.battleType);
                for (int i = 0; i < _heroList.Length; i++)
                {
                    // Slots holding 0 or less are empty and skipped; other entries are hero ids
                    // passed to getHeroInfo.
                    if (_heroList[i] > 0)
                    {
                        HeroInfo heroInfo = mySingleton<MyHeroManager>.Instance.getHeroInfo(_heroList[i]);
                        head.Add(heroInfo.heroConfig.icon);
                        string effect_id = heroInfo.heroConfig.effect_id;
                        if (effect_id != "null")
                        {
                            // "null" means no effects. Otherwise the ids are comma-separated and 0
                            // is skipped, so "7,0" adds only 7. The player's own heroes are added
                            // without a duplicate check.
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
                }
                // The fixed DungeonId is assigned just before GetCurrentDungeon, whose first stage
                // supplies the background scene.
                mySingleton<MyBattleManager>.Instance.DungeonId = 888888;
                List<p_hero> heros = message.heros;
                DungeonInfo dungeon = mySingleton<MyBattleManager>.Instance.GetCurrentDungeon();
                BattleStage _stage = mySingleton<MyDungeonManager>.Instance.GetBattleStage(dungeon.stages[0]);
                bg.Add(_stage.scene);
                for (int i = 0; i < heros.Count; i++)
                {
                    int hero_tid = heros[i].hero_tid;
                    HeroConfig heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero_tid);
                    // Opponent heroes are looked up by hero_tid in the config table. Their icons
                    // and effect ids are added only when not already collected from the player's
                    // formation.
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
                            if (!skill.Contains(effectId)&&effectId != 0)
                            {
                                skill.Add(effectId);
                            }

                        }
                    }
                }
                mySingleton<MyBattleManager>.Instance.EnterBattleScene(head, skill, bg);
            }
            else
            {
                // Any result other than 1 is shown as the matching server notice text.
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
            return false;
		}
	}
}
