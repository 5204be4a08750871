/*
 * Starts a guild war round 2 challenge battle. On a successful reply, Update stores the reply's
 * time, seed, buffs, defender and position in the guild war manager, picks the defender's dungeon
 * and seeds MyRandom. It then collects the hero icons, effect ids and scene needed for both sides
 * and passes them to the battle manager to enter the battle scene. Failures show the server
 * notice.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarRound2ChallengeModel:Model
	{
		private proto.m_guild_war_round2_challenge_toc message;
		
		public GuildWarRound2ChallengeModel()
		{	
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				// Set before the GetFormation call below, which is called with this battle type.
				mySingleton<MyBattleManager>.Instance.battleType = BattleType.GuildWarRound2Challenge;
				mySingleton<MyGuildWarManage>.Instance.time = message.time;
				mySingleton<MyGuildWarManage>.Instance.seed = message.seed;
				mySingleton<MyGuildWarManage>.Instance.buff_id = message.buff_id;
				mySingleton<MyGuildWarManage>.Instance.buff_id2 = message.buff_id2;
				mySingleton<MyGuildWarManage>.Instance.buff_id_attack = message.buff_id_attack;
				mySingleton<MyGuildWarManage>.Instance.Defend_id = message.defend_id;
				mySingleton<MyGuildWarManage>.Instance.pos = message.pos;
			    // The defender id indexes defendMap to choose the dungeon for this battle.
			    mySingleton<MyBattleManager>.Instance.DungeonId=mySingleton<MyGuildWarManage>.Instance.defendMap[message.defend_id].dungeon_id;
				mySingleton<MyGuildWarManage>.Instance.SetMonsterAttrs(message.defender_hero_attr_list);
        		MyRandom.SetSeed(message.seed);
        		
        		ArrayList heroIconList=new ArrayList();
				ArrayList effectIdList=new ArrayList();
				ArrayList sceneList=new ArrayList();
				
				//attack hero list
				int[] deployFormation=mySingleton<MyHeroManager>.Instance.GetFormation(mySingleton<MyBattleManager>.Instance.battleType);
				for(int i=0;i<deployFormation.Length;i++)
				{
					// Slots holding 0 or less are empty. Each filled slot adds its hero's icon and
					// effect ids without duplicate checks.
					if(deployFormation[i] > 0)
					{
						HeroInfo info=mySingleton<MyHeroManager>.Instance.getHeroInfo(deployFormation[i]);
						heroIconList.Add(info.heroConfig.icon);
						string effectIds=info.heroConfig.effect_id;
						// The text "null" means the hero has no effects; otherwise effect_id is a
						// comma separated list. For example, "12,0,7" adds 12 and 7, because 0
						// entries are dropped.
						if(effectIds != "null")
						{
							string[] strEffects=effectIds.Split(",".ToCharArray());
							for(int j=0;j<strEffects.Length;j++)
							{
								int effectId=int.Parse(strEffects[j]);
								if(effectId != 0)
								{
									effectIdList.Add(effectId);
								}
							}
						}
					}
				}				
				
				//defend hero list
				DungeonInfo info2=mySingleton<MyBattleManager>.Instance.GetCurrentDungeon();
				BattleStage stage=mySingleton<MyDungeonManager>.Instance.GetBattleStage(info2.stages[0]);	
				sceneList.Add(stage.scene);
				
				var list=message.defender_hero_list;
				mySingleton<MyGuildWarManage>.Instance.DefendList=message.defender_hero_list;
				for(int i=0;i<list.Count;i++)
				{
					int hero_tid=list[i].hero_tid;
					
					var p_attr=mySingleton<MyHeroManager>.Instance.GetMonsterAttr(BattleType.Tower,list[i].id);
					
					// A defender is skipped only when an attribute record exists and its hp is 0
					// or less. A defender with no record is still loaded.
					if(p_attr!=null)
					if(p_attr.hp<=0) continue;
					
					HeroConfig config=mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero_tid);		
					// Defender icons and effects are deduplicated against everything already
					// collected, so an icon or effect shared with an attacker is not added twice.
					if(!heroIconList.Contains(config.icon))
					{
						heroIconList.Add(config.icon);
					}
					string defendEffectIds=config.effect_id;
					if(defendEffectIds != "null")
					{
						string[] strEffects=defendEffectIds.Split(",".ToCharArray());
						for(int j=0;j<strEffects.Length;j++)
						{
							int effectId=int.Parse(strEffects[j]);
							if(!effectIdList.Contains(effectId) && effectId != 0)
							{
								effectIdList.Add(effectId);
							}
						}
					}

				}	

				mySingleton<MyBattleManager>.Instance.EnterBattleScene(heroIconList, effectIdList, sceneList);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData (MemoryStream stream)
		{
			message = new proto.m_guild_war_round2_challenge_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_round2_challenge_toc));	
			myDebug.ProtoLog(24022,message);
		}
	}
}
