/*
 * Delivers the guild war award list to the award panel. After setData decodes the reply, Update
 * passes the list on only if that panel is the top UI of the current layer and otherwise drops it.
 * Failures show the server notice.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarAwardListModel:Model
	{
		private proto.m_guild_war_award_list_toc message;
		public GuildWarAwardListModel()
		{
				
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				UIGuildWarAward ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarAward;
				if(ui!=null)
					ui.SetAwardList(message.award_list);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData(MemoryStream stream)
		{
			message=new proto.m_guild_war_award_list_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_award_list_toc));	
			myDebug.ProtoLog(24025,message);
		}
	}
}
