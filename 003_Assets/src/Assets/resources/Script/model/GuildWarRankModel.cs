/*
 * Feeds the guild war ranking list to the ranking panel. Update passes the list on only when that
 * panel is the top UI of the current layer and otherwise drops the data. Failed results show the
 * server notice.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarRankModel:Model
	{
		private proto.m_guild_war_rank_toc message;
		public GuildWarRankModel()
		{
				
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				UIGuildWarBest ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarBest;
				if(ui!=null)
					ui.SetData(message.rank_list);
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData(MemoryStream stream)
		{
			message=new proto.m_guild_war_rank_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_rank_toc));	
			myDebug.ProtoLog(24024,message);
		}
	}
}
