/*
 * Handles the server reply to assigning a guild war award. setData decodes the reply, and Update,
 * which reads it afterwards, either asks the guild war controller for a fresh award list on
 * success or shows the server notice for the result code.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarAssignAwardModel:Model
	{
		private proto.m_guild_war_assign_award_toc message;
		public GuildWarAssignAwardModel()
		{
				
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				mySingleton<MyNetManager>.Instance.guildwarcontroller.GetAwardList();
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData(MemoryStream stream)
		{
			message=new proto.m_guild_war_assign_award_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_assign_award_toc));	
			myDebug.ProtoLog(24027,message);
		}
	}
}
