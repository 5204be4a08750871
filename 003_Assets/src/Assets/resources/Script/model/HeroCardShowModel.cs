/*
 * Shows a card on the acquisition panel. When that panel is not on top, a new UI layer is created
 * first and the panel is opened in it. HeroCardGoods must be set before Update runs.
 */
using UnityEngine;
using ProtoBuf;

namespace model
{
	public class HeroCardShowModel : Model 
	{
		public GoodsNode HeroCardGoods;
		public HeroCardShowModel()
		{
			
		}
		
		public override bool Update()
		{
			UICardAcquired cardAcquired = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UICardAcquired;
			if(cardAcquired == null)
			{
				mySingleton<MyUIManager>.Instance.UI_Control.CreateLayer();
				cardAcquired = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_CardAcquired,0) as UICardAcquired;
			}
			cardAcquired.ShowCardAcquired(HeroCardGoods);
			return false;
		}
	}
}
