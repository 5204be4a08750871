/*
 * Stores the guild war guess list from the server in the shared guild war manager, then has the
 * bingo panel show its step. setData must decode the reply before Update runs, and results other
 * than success show the server notice instead.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarGuessListModel:Model
	{
		private proto.m_guild_war_guess_list_toc message;
		public GuildWarGuessListModel()
		{
				
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				mySingleton<MyGuildWarManage>.Instance.GuessList = message.guess_list;
				UIGuildWarBingo ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarBingo) as UIGuildWarBingo;
				ui.ShowStep();
			}
			else
			{
				mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
			}
			return false;
		}
		
		public override void setData(MemoryStream stream)
		{
			message=new proto.m_guild_war_guess_list_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_guess_list_toc));	
			myDebug.ProtoLog(24029,message);
		}
	}
}
