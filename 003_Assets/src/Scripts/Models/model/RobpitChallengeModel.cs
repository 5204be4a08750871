/*
 * Starts a robpit battle from a challenge reply. setData decodes the reply and hands it to the
 * robpit manager. On a result of 1, Update sets the battle type, target heroes and seed on the
 * battle manager, collects the hero icons, effect ids and scene needed for the fight, and enters
 * the battle scene with them. Any other result shows its server notice.
 */
using System;
using System.IO;
using ProtoBuf;
using proto;
using System.Collections;
using System.Collections.Generic;

namespace model
{
	public class RobpitChallengeModel : Model
	{
		private m_robpit_challenge_toc message;
		public RobpitChallengeModel()
		{
		}

		public override void setData(MemoryStream stream)
		{
			this.message = new m_robpit_challenge_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
			mySingleton<MyRobpitManager>.Instance.setChallenge(message);
			myDebug.ProtoLog(23005, this.message, 2);
			
		}
		public override bool Update()
		{
			if (this.message.result == 1)
			{
				mySingleton<MyBattleManager>.Instance.battleType = BattleType.Robpit;
				mySingleton<MyBattleManager>.Instance.ArenaList = this.message.target_heros;
				mySingleton<MyBattleManager>.Instance.RandomSeed = this.message.seed;
				
				// Seeds MyRandom with the same seed that was just stored on the battle manager.
				MyRandom.SetSeed(message.seed);
				// arrayList gathers hero icons, arrayList2 effect ids and arrayList3 the scene;
				// they are passed in that order to EnterBattleScene.
				ArrayList arrayList = new ArrayList();
				ArrayList arrayList2 = new ArrayList();
				ArrayList arrayList3 = new ArrayList();
				// The formation is requested for the Robpit battle type set above; slots holding
				// zero or less are empty and skipped.
				int[] formation = mySingleton<MyHeroManager>.Instance.GetFormation(mySingleton<MyBattleManager>.Instance.battleType);
				for (int i = 0; i < formation.Length; i++)
				{
					if (formation[i] > 0)
					{
						HeroInfo heroInfo = mySingleton<MyHeroManager>.Instance.getHeroInfo(formation[i]);
						arrayList.Add(heroInfo.heroConfig.icon);
						string effect_id = heroInfo.heroConfig.effect_id;
						if (effect_id != "null")
						{
							// effect_id is a comma list, so "3,0,7" adds 3 and 7 and drops the
							// zero; a part that is not an integer makes int.Parse throw. Own
							// heroes' entries are appended without a duplicate check.
							string[] array = effect_id.Split(",".ToCharArray());
							for (int j = 0; j < array.Length; j++)
							{
								int num = int.Parse(array[j]);
								if (num != 0)
								{
									arrayList2.Add(num);
								}
							}
						}
					}
				}
				mySingleton<MyBattleManager>.Instance.DungeonId = 888888;
				List<p_hero> target_heros = this.message.target_heros;
				DungeonInfo currentDungeon = mySingleton<MyBattleManager>.Instance.GetCurrentDungeon();
				BattleStage battleStage = mySingleton<MyDungeonManager>.Instance.GetBattleStage(currentDungeon.stages[0]);
				arrayList3.Add(battleStage.scene);
				for (int k = 0; k < target_heros.Count; k++)
				{
					int hero_tid = target_heros[k].hero_tid;
					HeroConfig heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero_tid);
					// Enemy icons and effect ids are added only when not already collected.
					if (!arrayList.Contains(heroConfig.icon))
					{
						arrayList.Add(heroConfig.icon);
					}
					string effect_id2 = heroConfig.effect_id;
					if (effect_id2 != "null")
					{
						string[] array2 = effect_id2.Split(",".ToCharArray());
						for (int l = 0; l < array2.Length; l++)
						{
							int num2 = int.Parse(array2[l]);
							if (!arrayList2.Contains(num2) && num2 != 0)
							{
								arrayList2.Add(num2);
							}
						}
					}
				}
				mySingleton<MyBattleManager>.Instance.EnterBattleScene(arrayList, arrayList2, arrayList3);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
			}
			return false;
			
		}
	}
}
