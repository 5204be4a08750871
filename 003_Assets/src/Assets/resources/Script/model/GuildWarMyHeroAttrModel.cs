/*
 * Copies the player's guild war hero attributes from the decoded reply into the shared guild war
 * manager. Unlike the neighbouring models, it ignores a result other than success silently and
 * shows no notice.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;
namespace model
{
	public class GuildWarMyHeroAttrModel:Model
	{
		private proto.m_guild_war_my_hero_attr_toc message;
		public GuildWarMyHeroAttrModel()
		{
				
		}
		
		public override bool Update()
		{
			if(message.result == 1)
			{
				mySingleton<MyGuildWarManage>.Instance.SetHeroAttrs(message.hero_attr_list);
			}
			return false;
		}
		
		public override void setData(MemoryStream stream)
		{
			message=new proto.m_guild_war_my_hero_attr_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_guild_war_my_hero_attr_toc));	
			myDebug.ProtoLog(24028,message);
		}
	}
}
