/*
 * Initialises the hero manager from the full hero list during setData. Update then refreshes the
 * top panel if it is a hero module. Because the UI controller is checked for null first, a list
 * that arrives before the UI exists is still stored.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class HeroListModel : Model 
	{
		public HeroListModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			proto.m_hero_get_hero_list_toc message = new proto.m_hero_get_hero_list_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_hero_get_hero_list_toc));	
			myDebug.ProtoLog(12001,message);
			
			mySingleton<MyHeroManager>.Instance.InitHeros(message);
		}
		
		public override bool Update()
		{
			if(mySingleton<MyUIManager>.Instance.UI_Control != null)
			{
				IHeroModule iheroModule = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as IHeroModule;
				if(iheroModule != null) 
				{
					iheroModule.UpdateHeroModule();
				}
			}
			return false;
		}
	}
}
