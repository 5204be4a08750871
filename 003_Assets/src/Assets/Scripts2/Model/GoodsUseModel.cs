/*
 * Applies the reply to using an item. setData loads the player change into a held model, adjusts
 * each changed goods count and updates any changed heroes. Update then queues that player model
 * and refreshes whichever hero, consumable-list or backpack UI is on top. The player model is only
 * queued in Update, so it is not registered with the model manager until Update runs.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class GoodsUseModel :Model
{
	public GoodsUseModel () { }
	
	/// <summary>
	/// Set only when the reply carries a player change; Update skips it while it is null.
	/// </summary>
	private GetPlayerInfoModel playerModel;
	public override void setData (MemoryStream stream)
	{
		m_goods_use_toc message = new m_goods_use_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (13002, message);

		if (message.player_change.Count > 0) {
			DC_MONEY_TYPE.DCStatGain("使用物品", message.player_change[0]);
			playerModel = new GetPlayerInfoModel ();
			playerModel.setData (message.player_change [0]);
		}
		// Each change is applied by goods id, so an empty list changes nothing.
		foreach (var item in message.goods_change) {
			MyGoodsManager.Instance.ChangeGoodsNumber(item.goods_id,item.num);
		}

        if (message.hero_change.Count > 0)
        {
            MyHeroManager.Instance.UpdateHeros(message.hero_change);
        }
	}
	
	public override bool Update ()
	{
		if (playerModel != null)
        {
            MyModelManager.Instance.AddModel(playerModel);
		}

        if (MyUIManager.Instance.UI_Control != null)
        {
            IHeroModule heroUI = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as IHeroModule;
            if (heroUI != null)
            {
                heroUI.UpdateHeroModule();
            }
            //装备合成消耗品后，关闭英雄选择界面
            var ui = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop();
            if (ui != null && ui.Name == UIConfig.ui_ConsumableHeroList && ui.IsShow)
            {
                ui.Close();
            }

            //使用道具后刷新界面
            var backpackUI = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIBackpack;
            if (backpackUI != null)
            {
                backpackUI.UpdateGoodsModule();
            }
        }
        return false;
    }

}
}
