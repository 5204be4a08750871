/*
 * Sends the client's goods, equipment, shop and chest requests to the server, and names the model
 * type that decodes each reply. PaketMessageHandler maps an incoming packet type to a fresh model
 * instance. Each request method fills a proto message and passes it to MyNetManager.Instance.Send
 * under its packet type, so a request and its reply share one PacketType. No state is kept between
 * calls.
 */
using System.Collections.Generic;
using mypacket;
using ProtoBuf;


namespace control
{
	public class GoodsController : Controller
	{
		public GoodsController() : base(true)
		{
		}
		
		/// <summary>
		/// Builds a new model on each call. Any packet type not listed falls through the switch and
		/// returns null, so this controller decodes only these goods, shop and chest replies.
		/// </summary>
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Goods_List:
				model = new model.GoodsListModel();
				break;
			case mypacket.PacketType.Goods_UseConsumables:
				model = new model.GoodsUseModel();
				break;
			case mypacket.PacketType.Goods_Strengthen:
				model = new model.EquipStrengthenModel();
				break;
			case mypacket.PacketType.Goods_Upgrade:
				model = new model.EquipUpgradeModel();
				break;
			case mypacket.PacketType.Goods_ShopInfo:
				model = new model.ShopInfoModel();
				break;
			case mypacket.PacketType.Goods_ShopBuy:
				model = new model.ShopBuyModel();
				break;
			case mypacket.PacketType.Goods_ShopRefresh:
				model = new model.ShopRefreshModel();
				break;
			case mypacket.PacketType.Goods_ShopSell:
				model = new model.ShopSellModel();
				break;
			case mypacket.PacketType.Goods_ShopOpen:
				model = new model.ShopAppearModel();
				break;
			case mypacket.PacketType.Chest_Info:
				model = new model.ChestInfoModel();
				break;
			case mypacket.PacketType.Chest_Draw:
				model = new model.ChestDrawModel();
				break;
			case mypacket.PacketType.Goods_Compose:
				model = new model.GoodsComposeModel();
				break;
			case mypacket.PacketType.Goods_Open_Box:
				model = new model.GoodsBoxModel();
				break;
			}
			return model;
		}
		
		/// <summary>
		/// The location enum is sent as its int value. With no argument, the backpack's list is
		/// requested.
		/// </summary>
		public void GetGoodsList(GoodsLocation location = GoodsLocation.Backpack)
		{
			proto.m_goods_get_goods_list_tos request = new proto.m_goods_get_goods_list_tos();
			request.location = (int)location;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_List, request, true);
		}
		
		/// <summary>
		/// Wraps one goods id and count in a single-entry request and passes it to the overload
		/// below, so the empty-list check there still applies.
		/// </summary>
		public void UseGoodsConsumables(int goods_id, int num)
		{
			proto.m_goods_use_tos request = new proto.m_goods_use_tos();
			request.goods_list.Add(new proto.t_goods_use_one { goods_id = goods_id, num = num });
			UseGoodsConsumables(request);
		}
		
		public void UseGoodsConsumables(proto.m_goods_use_tos request)
		{
			// A request whose goods_list is empty is dropped without sending a packet.
			if (request.goods_list.Count > 0)
			{
				MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_UseConsumables, request, true);
			}
		}
		
		public void UseBox(int goods_id)
		{
			proto.m_goods_open_box_tos request = new proto.m_goods_open_box_tos();
			request.goods_id = goods_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_Open_Box, request, true);
		}
		
		public void GoodsStrengthen(int goods_id, int stren)
		{
			proto.m_goods_strengthen_tos request = new proto.m_goods_strengthen_tos();
			request.goods_id = goods_id;
			request.stren = stren;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_Strengthen, request, true);
		}
		
		public void GoodsUpgrade(proto.m_goods_upgrade_star_tos request)
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_Upgrade, request, true);
		}
		
		//合成times次: 每种材料从背包里按需取够数量
		public void GoodsCompose(ComposeConfig config, int times)
		{
			proto.m_goods_compose_tos request = new proto.m_goods_compose_tos();
			request.compose_id = config.compose_id;
			// material_num is read at the same index as collections, so it must have at least as
			// many entries as collections.
			for (int i = 0; i < config.collections.Length; i++)
			{
				// The total needed for material i is its per-compose count times the number of
				// composes. Stacks are then taken in list order until that total is covered.
				int need = config.material_num[i] * times;
				foreach (GoodsNode node in config.collections[i].List)
				{
					if (need <= 0)
					{
						break;
					}
					// A stack may be only partly used. For example, with material_num 2 and times
					// 3, need is 6; stacks of 4 and 5 give entries (first, 4) and (second, 2), and
					// the loop then stops.
					int num = System.Math.Min(need, node.Number);
					request.goods_list.Add(new proto.p_goods_list { goods_id = node.Id, num = num });
					need -= num;
				}
			}
			// The request is sent with whatever the loop gathered. If the stacks held less than
			// the total needed, the request lists only what they held.
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_Compose, request, true);
		}
		
		public void GetShopInfo(int shop_id)
		{
			proto.m_goods_shop_info_tos request = new proto.m_goods_shop_info_tos();
			request.shop_id = shop_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_ShopInfo, request, true);
		}
		
		public void GetAllShopInfo()
		{
			// Sends one Goods_ShopInfo request for each row of the game config's ShopConfigList.
			// Each reply arrives separately as a ShopInfoModel.
			foreach (ShopConfig shop in mySingleton<MyConfigManager>.Instance.GetCollection<GameConfigCollection>("game").ShopConfigList)
			{
				GetShopInfo((int)shop.id);
			}
		}
		
		public void Shop_BuyGoods(int shop_id, int shop_goods_id, int goods_tid)
		{
			proto.m_goods_shop_buy_tos request = new proto.m_goods_shop_buy_tos();
			request.shop_id = shop_id;
			request.shop_goods_id = shop_goods_id;
			request.goods_tid = goods_tid;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_ShopBuy, request, true);
		}
		
		public void Shop_Refresh(int shop_id)
		{
			proto.m_goods_shop_refresh_tos request = new proto.m_goods_shop_refresh_tos();
			request.shop_id = shop_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_ShopRefresh, request, true);
		}
		
		public void Shop_Sell(int goods_id, int num)
		{
			proto.m_goods_shop_sell_tos request = new proto.m_goods_shop_sell_tos();
			// The message's goods_list could hold several entries, but this method sells only one
			// goods id at a time.
			request.goods_list.Add(new proto.p_goods_list { goods_id = goods_id, num = num });
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Goods_ShopSell, request, true);
		}
		
		public void GetChestInfo()
		{
			// Chest_Info is sent with only the packet type and no request message.
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Chest_Info, true);
		}
		
		public void ChestDrawLottery(int box_id, int times)
		{
			proto.m_goods_treasurebox_open_tos request = new proto.m_goods_treasurebox_open_tos();
			request.box_id = box_id;
			request.times = times;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Chest_Draw, request, true);
		}
	}
}
