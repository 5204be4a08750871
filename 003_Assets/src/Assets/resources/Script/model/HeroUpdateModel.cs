/*
 * Refreshes the top panel of the current layer when it is a hero module, and does nothing while no
 * UI controller exists. It carries no data.
 */
using UnityEngine;
using ProtoBuf;

namespace model
{
	public class HeroUpdateModel : Model 
	{
		public HeroUpdateModel()
		{
			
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
