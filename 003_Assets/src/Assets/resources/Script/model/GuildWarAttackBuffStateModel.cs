/*
 * Routes a server update of attacker buff states to whichever guild war panel is open. setData
 * decodes the reply before Update reads it, and a result other than success shows the server
 * notice instead.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarAttackBuffStateModel:Model
	{
		private proto.m_guild_war_attacker_buff_state_toc message;
		public GuildWarAttackBuffStateModel()
		{
				
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				// The defend buff panel takes priority. The attack panel receives the states only
				// when the current layer holds no defend buff panel.
				if(mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarDefendBuff) != null)
				{
					UIGuildWarDefendBuff ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarDefendBuff) as UIGuildWarDefendBuff;
					ui.SetAttackBuffList(message.buff_state);
				}
				else
				{
					UIGuildWarAttack ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarAttack) as UIGuildWarAttack;
					ui.SetBuff(message.buff_state);
				}
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData(MemoryStream stream)
		{
			message=new proto.m_guild_war_attacker_buff_state_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_attacker_buff_state_toc));	
			myDebug.ProtoLog(24031,message);
		}
	}
}
