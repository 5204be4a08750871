/*
 * Sends hero list, formation, equipment, star upgrade and card use requests, and maps each of the
 * six hero packet types to a new model. Every request method either sends a bare packet type or
 * copies its arguments into a protobuf request before calling MyNetManager.Instance.Send. An
 * unrecognized packet type makes the handler return null.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class HeroController : Controller
	{
		public HeroController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Hero_List:
				model = new model.HeroListModel();
				break;
			case mypacket.PacketType.HeroGetFormation:
				model = new model.HeroFormationModel();
				break;
			case mypacket.PacketType.HeroEquipOn:
				model = new model.HeroEquipOnModel();
				break;
			case mypacket.PacketType.HeroEquipOff:
				model = new model.HeroEquipOffModel();
				break;
			case mypacket.PacketType.HeroUpgradeStar:
				model = new model.HeroUpgradeStarModel();
				break;
			case mypacket.PacketType.HeroUseCard:
				model = new model.HeroCardModel();
				break;
			}
			return model;
		}
		
		public void getHeroList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Hero_List, true);
		}
		
		public void getHeroFormation()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.HeroGetFormation, true);
		}
		
		/// <summary>
		/// EquipOn and EquipOff carry the same two ids but use different request classes and packet
		/// types.
		/// </summary>
		public void EquipOn(int equipId, int heroId)
		{
			proto.m_hero_equip_tos request = new proto.m_hero_equip_tos();
			request.equip_id = equipId;
			request.hero_id = heroId;
			MyNetManager.Instance.Send((ushort)PacketType.HeroEquipOn, request, true);
		}
		
		public void EquipOff(int equipId, int heroId)
		{
			proto.m_hero_unequip_tos request = new proto.m_hero_unequip_tos();
			request.equip_id = equipId;
			request.hero_id = heroId;
			MyNetManager.Instance.Send((ushort)PacketType.HeroEquipOff, request, true);
		}
		
		/// <summary>
		/// Unlike the other senders, the caller builds and fills the m_hero_upgrade_star_tos
		/// itself. This method forwards the request exactly as the caller left it.
		/// </summary>
		public void UpgradeStar(proto.m_hero_upgrade_star_tos request)
		{
			MyNetManager.Instance.Send((ushort)PacketType.HeroUpgradeStar, request, true);
		}
		
		/// <summary>
		/// goodsId goes to goods_id and goodsTid to goods_tid.
		/// </summary>
		public void HeroCardUse(int goodsId, int goodsTid)
		{
			proto.m_hero_use_card_tos request = new proto.m_hero_use_card_tos();
			request.goods_id = goodsId;
			request.goods_tid = goodsTid;
			MyNetManager.Instance.Send((ushort)PacketType.HeroUseCard, request, true);
		}
	}
}
