/*
 * Reacts to a successful break in the guild war attack. Update shows a notice and requests round 2
 * basic info when the attack info panel is absent from the current layer. It then tells the attack
 * panel to change the icon for the broken defender id. Failures show the server notice.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarBreakModel:Model
	{
		private proto.m_guild_war_break_toc message;
		public GuildWarBreakModel()
		{
				
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_break_model"));
				if(mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarAttackInfo) == null)
				   mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRound2WarBasicInfo();
				UIGuildWarAttack ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarAttack) as UIGuildWarAttack;
				ui.ChangeIcon(message.defend_id);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData(MemoryStream stream)
		{
			message=new proto.m_guild_war_break_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_break_toc));	
			myDebug.ProtoLog(24029,message);
		}
	}
}
