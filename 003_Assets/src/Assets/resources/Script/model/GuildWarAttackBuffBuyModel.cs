/*
 * Applies the reply to buying an attacker buff. setData decodes it; on success, Update closes the
 * defend buff panel if it is on top, shows a confirmation text, passes any player change on, and
 * sends the new buff states to the defend buff panel found by name. On failure it shows the server
 * notice.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarAttackBuffBuyModel:Model
	{
		private proto.m_guild_war_attacker_buff_buy_toc message;
		public GuildWarAttackBuffBuyModel()
		{
				
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				UIGuildWarDefendBuff ui1=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarDefendBuff;
				if(ui1!=null)
					ui1.Close();
				
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_buff_txt"));
				// The player change is used only when exactly one entry is present. It is wrapped
				// in its own GetPlayerInfoModel and handed to the model manager rather than
				// applied here.
				if(message.player_change.Count == 1)
				{
					GetPlayerInfoModel model=new GetPlayerInfoModel();
					model.setData(message.player_change[0]);
					mySingleton<MyModelManager>.Instance.AddModel(model,false);		
				}
				
				UIGuildWarDefendBuff ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarDefendBuff) as UIGuildWarDefendBuff;
				ui.SetAttackBuffList(message.buff_state);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData(MemoryStream stream)
		{
			message=new proto.m_guild_war_attacker_buff_buy_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_attacker_buff_buy_toc));	
			myDebug.ProtoLog(24032,message);
		}
	}
}
