/*
 * Shows the outcome screen of a guild war round 2 challenge. On a successful reply, a
 * battle_result of 1 opens the victory panel, filled with the challenge formation's heroes and the
 * player's level with zero drops. Any other battle_result opens the defeat panel. A failed reply
 * shows the server notice instead.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarRound2ChallengeResultModel:Model
	{
		private proto.m_guild_war_round2_challenge_result_toc message;
		
		public GuildWarRound2ChallengeResultModel()
		{	
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				if(message.battle_result == 1)
				{
					UIBattleSucc uiBattleSucc=mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleSucc, 0) as  UIBattleSucc;
					uiBattleSucc.SetHeroes(mySingleton<MyHeroManager>.Instance.GetFormation(BattleType.GuildWarRound2Challenge));
					uiBattleSucc.SetDropCount(mySingleton<PlayerInfo>.Instance.level,0,0);
				}
				else
				{
					mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleFailed, 0);
				}
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData (MemoryStream stream)
		{
			message = new proto.m_guild_war_round2_challenge_result_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_round2_challenge_result_toc));	
			myDebug.ProtoLog(24023,message);
		}
	}
}
