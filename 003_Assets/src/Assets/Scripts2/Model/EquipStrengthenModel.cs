/*
 * Handles the reply to an equipment-strengthening request in two phases. setData decodes the reply
 * and, on a result of 1, writes the new strengthen level to the goods entry, refreshes the first
 * changed hero, queues a player-info model built from the first player entry, and starts an
 * equipment check. Update later passes the reply to the panel on top of the current layer, or
 * shows the result as a server notice. Update reads the message that setData stored, so setData
 * must run first.
 */
using System.IO;
using ProtoBuf.Meta;
using proto;
namespace model
{
public class EquipStrengthenModel : Model
{
	public EquipStrengthenModel () { }
	
	private GetPlayerInfoModel playerModel;
	/// <summary>
	/// Holds the reply between setData and Update; it is null until setData runs.
	/// </summary>
	private m_goods_strengthen_toc message;
	public override void setData (MemoryStream stream)
	{
		message = new m_goods_strengthen_toc ();
		MyNetManager.Instance.serizlizer.Deserialize (stream, message, message.GetType ());
		myDebug.ProtoLog (13003, message);
        if (message.result == 1)
        {
            GoodsNode goods = MyGoodsManager.Instance.Get(message.goods_id);
            goods.Strengthen = message.stren;
            //点亮状态改变
            goods.SetStrengthenDirty();

            if (message.hero_change.Count>0)
            {
                p_hero hero = message.hero_change[0];
                MyHeroManager.Instance.UpdateHero(hero);
            }
			if (message.player.Count>0) {
				DC_MONEY_TYPE.DCStatLost("装备强化", message.player[0]);

				playerModel = new GetPlayerInfoModel();
				playerModel.setData(message.player[0]);
				MyModelManager.Instance.AddModel(playerModel);
			}
            MyGoodsManager.Instance.StartCheckEquips();
        }
	}
	
	public override bool Update ()
	{
		if (message.result==1)
        {
            UIBase ui = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop();
            if (ui.Name == UIConfig.ui_Blacksmith)
            {
                (ui as UIBlacksmith).SetEquipStrenthenResult(message);
            }
            if ((int)ui.Name == 0)
            {
                (ui as UIHeroes).SetEquipStrenthenResult(message);
            }
		}
		else {
			MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice(message.result));
		}
        
		return false;
	}
	
}
}
