/*
 * Loads the hero formations sent by the server into the hero manager as soon as setData decodes
 * them. Update has nothing left to do and returns false.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class HeroFormationModel : Model 
	{
		public HeroFormationModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			proto.m_hero_get_formation_toc message = new proto.m_hero_get_formation_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_hero_get_formation_toc));	
			myDebug.ProtoLog(12002,message);		
			
			mySingleton<MyHeroManager>.Instance.InitHeroFormation(message);
		}
		
		public override bool Update()
		{
			return false;
		}
	}
}
