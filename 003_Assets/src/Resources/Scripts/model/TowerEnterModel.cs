/*
 * Prepares entry into a tower battle. On result 1 setData sets the battle type and dungeon id and
 * reseeds MyRandom. It then collects hero icons, effect keys and the scene of the dungeon's first
 * stage from the player's formation and the stage's team, and passes them to EnterBattleScene. A
 * failing result shows its notice text, and Update does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using proto;

namespace model
{
    public class TowerEnterModel : Model
    {
        private m_tower_enter_toc message;

        public TowerEnterModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_tower_enter_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(17006, message, 2);

            if (message.result == 1)
            {
                MyBattleManager.Instance.battleType = BattleType.Tower;
                MyBattleManager.Instance.DungeonId = message.dungeon_id;

                MyRandom.SetSeed(Environment.TickCount);
                ArrayList icons = new ArrayList();
                ArrayList effectKeys = new ArrayList();
                ArrayList scenes = new ArrayList();

                int[] team = MyHeroManager.Instance.GetFormation(MyBattleManager.Instance.battleType);
                for (int i = 0; i < team.Length; i++)
                {
                    // Own formation heroes add their icons and nonzero keys without duplicate
                    // checks, unlike the stage team loop below.
                    if (team[i] > 0)
                    {
                        HeroInfo info = MyHeroManager.Instance.getHeroInfo(team[i]);
                        icons.Add(info.heroConfig.icon);
                        string keys = info.heroConfig.effect_id;
                        // effect_id is handled as comma-separated integers or the literal text
                        // "null"; e.g. "3,0,7" adds keys 3 and 7 because 0 is dropped. int.Parse
                        // throws on any non-numeric entry, including an empty one.
                        if (keys != "null")
                        {
                            string[] stra = keys.Split(",".ToCharArray());
                            for (int n = 0; n < stra.Length; n++)
                            {
                                int key = int.Parse(stra[n]);
                                if (key != 0)
                                {
                                    effectKeys.Add(key);
                                }
                            }
                        }
                    }
                }

                // Stage data is looked up by the dungeon id; its index becomes the current tower
                // stage, and only the first battle stage's scene is loaded.
                TowerStageInfo stageInfo = MyTowerManager.Instance.GetStageInfoByDungeonID(message.dungeon_id);
                MyBattleManager.Instance.TowerStage = stageInfo.index;
                List<p_hero> members = stageInfo.team.hero_list;
                DungeonInfo dungeonCofig = stageInfo.config;

                BattleStage stageConfig = MyDungeonManager.Instance.GetBattleStage(dungeonCofig.stages[0]);
                scenes.Add(stageConfig.scene);

                for (int i = 0; i < members.Count; i++)
                {
                    int heroTid = members[i].hero_tid;
                    p_hero_attr attr = MyHeroManager.Instance.GetMonsterAttr(BattleType.Tower, members[i].id);
                    // Members whose stored tower attributes show hp of 0 or below are left out; a
                    // member without stored attributes is kept.
                    if (attr != null && attr.hp <= 0)
                    {
                        continue;
                    }

                    HeroConfig config = MyHeroManager.Instance.GetHeroConfig(heroTid);

                    // Stage team icons and effect keys are added only if they have not already
                    // been collected.
                    if (!icons.Contains(config.icon))
                    {
                        icons.Add(config.icon);
                    }

                    string keys = config.effect_id;
                    if (keys != "null")
                    {
                        string[] stra = keys.Split(",".ToCharArray());
                        for (int n = 0; n < stra.Length; n++)
                        {
                            int key = int.Parse(stra[n]);
                            if (!effectKeys.Contains(key) && key != 0)
                            {
                                effectKeys.Add(key);
                            }
                        }
                    }
                }

					MyBattleManager.Instance.EnterBattleScene(icons , effectKeys , scenes);
            }
            else
            {
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice((int)message.result));
            }
        }
        public override bool Update()
        {
            return false;
        }
    }
}
